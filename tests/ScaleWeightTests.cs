using System;
using System.IO;
using BLL;
using UI;
using Xunit;

namespace Pos.Tests
{
    /// <summary>
    /// 点餐上方的计价秤（FrmScale，实时显示重量）：厂家动态库的秤（stubs 的 SensorDll，重量在 POS_DEVICES 的 scale 里）
    /// 和串口秤（大华 ASC，测试起的 socat 伪终端对，另一端写进秤的帧）。秤的设置是计价秤页存的 ts_local dzc_*
    /// </summary>
    [Collection("Database")]
    public sealed class ScaleWeightTests : IDisposable
    {
        private readonly string _devices;

        public ScaleWeightTests()
        {
            Databases.Fresh();
            new DbUpdateBLL().Update();
            Databases.OpenShop();
            _devices = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_devices);
            Environment.SetEnvironmentVariable("POS_DEVICES", _devices);
        }

        public void Dispose()
        {
            FrmScale._serialPort?.Close();
            Environment.SetEnvironmentVariable("POS_DEVICES", null);
            Directory.Delete(_devices, true);
        }

        [Fact]
        public void Vendor_library_scale_shows_the_weight_lying_on_it()
        {
            File.WriteAllText(Path.Combine(_devices, "scale"), "1.05");
            Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('dzc_is_link', '1'), ('dzc_show_type', '0'), ('dzc_pp', '3'),
                ('dzc_port', 'COM3'), ('dzc_parm_set', '9600,N,8,1'), ('dzc_send_type', '0');");    //顶尖 PBX

            using (FrmScale frm = new FrmScale())
            {
                frm.Show();
                Ui.Pump(() => frm.lblWeight.Text == "1.05");
            }
        }

        [Fact]
        public void Serial_scale_shows_the_weight_of_its_frame()
        {
            string port = Path.Combine(_devices, "COM2");
            using (new DevicesTests.Socat("pty,link=" + port + ",raw,echo=0 pty,link=" + port + ".scale,raw,echo=0", port + ".scale"))
            {
                Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('dzc_is_link', '1'), ('dzc_show_type', '0'), ('dzc_pp', '2'),
                    ('dzc_port', '" + port + @"'), ('dzc_parm_set', '9600,N,8,1'), ('dzc_send_type', '0'), ('dzc_zl_digit', '3'), ('dzc_out_str_len', '8');");    //大华 ASC，被动模式

                using (FrmScale frm = new FrmScale())
                {
                    frm.Show();
                    File.WriteAllText(port + ".scale", "001.050");    //秤发来的帧
                    Ui.Pump(() => frm.lblWeight.Text == "1.05");
                }
            }
        }
    }
}
