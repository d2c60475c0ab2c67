/*
 * Checks that FrmScale shows the measured weight for two kinds of scale, and that a weighed dish
 * is ordered at that weight. Each test gets fresh databases and its own temporary directory,
 * published as POS_DEVICES. There the test writes the weight for the vendor library or creates the
 * serial port pair. Scale settings are inserted as ts_local rows before the form is built, and
 * each test pumps messages until lblWeight shows the expected text. Dispose closes the static
 * serial port and removes the directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BLL;
using Model;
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

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from fresh databases and
        /// a directory with a unique name.
        /// </summary>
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
            // FrmScale._serialPort is static and outlives the form, so it is closed here before
            // the directory that may hold the port link is deleted.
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
        public void Vendor_library_scale_still_weighs_when_shown_again_after_a_close()
        {
            File.WriteAllText(Path.Combine(_devices, "scale"), "1.05");
            Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('dzc_is_link', '1'), ('dzc_show_type', '0'), ('dzc_pp', '3'),
                ('dzc_port', 'COM3'), ('dzc_parm_set', '9600,N,8,1'), ('dzc_send_type', '0');");    //顶尖 PBX

            using (FrmScale frm = new FrmScale())    //点餐各页共用一个秤窗体，一次次 ShowDialog
            {
                // The handler closes the dialog as soon as it shows, so ShowDialog returns and the
                // same form is reused.
                using (Answer.When<FrmScale>(f => f.Close()))
                {
                    frm.ShowDialog();
                }
                // The new weight is written after the close, so the label can only reach 2.10 if
                // reading resumes when the form is shown again.
                File.WriteAllText(Path.Combine(_devices, "scale"), "2.10");
                frm.Show();
                Ui.Pump(() => frm.lblWeight.Text == "2.10");
            }
        }

        [Fact]
        public void Weighed_dish_of_the_back_office_is_ordered_with_the_weight_on_the_scale()
        {
            File.WriteAllText(Path.Combine(_devices, "scale"), "1.05");
            Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('dzc_is_link', '1'), ('dzc_show_type', '0'), ('dzc_pp', '3'),
                ('dzc_port', 'COM3'), ('dzc_parm_set', '9600,N,8,1'), ('dzc_send_type', '0');");    //顶尖 PBX，点餐上方实时显示重量
            using (StandIn standIn = new StandIn())
            {
                Databases.Exec("yposmain", "insert into ts_local (bm, value) values ('appserviceadress', '" + standIn.Url + "'), ('posediadress', '" + standIn.Url + "');");
                new DataAsyncBLL().Download();
                Tb_Shopsp dish = new Tb_ShopspBLL().GetList(new { id = "SP004" }).Single();    //扬州炒饭，按重量卖
                try
                {
                    using (FrmOrder frm = new FrmOrder())
                    using (Answer.When<FrmTaste>(f => f.GetType().GetMethod("btnConfirm_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty })))
                    {
                        frm.Show();
                        // Waits until the shared scale form has read 1.05, so the dish is added
                        // with a weight already known.
                        Ui.Pump(() => new NavbarController().FrmScale.lblWeight.Text == "1.05");
                        typeof(FrmOrder).GetMethod("ViewLine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { dish });    //点了这道菜

                        Line line = frm._lines.Single();
                        // The quantity is the weight 1.05, and the amount 18.9 is 1.05 times 18.
                        Assert.Equal(new[] { 1.05m, 18.9m }, new[] { line.sl, line.je });
                    }
                }
                finally
                {
                    foreach (FieldInfo field in typeof(NavbarController).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                    {
                        field.SetValue(null, null);    //秤随点餐窗体释放了：后面的测试重新建
                    }
                }
            }
        }

        [Fact]
        public void Serial_scale_shows_the_weight_of_its_frame()
        {
            string port = Path.Combine(_devices, "COM2");
            // socat links two pseudo-terminals: the scale setting opens port, and the test writes
            // frames into port.scale, which arrive at the other end.
            using (new DevicesTests.Socat("pty,link=" + port + ",raw,echo=0 pty,link=" + port + ".scale,raw,echo=0", port + ".scale"))
            {
                Databases.Exec("yposmain", @"insert into ts_local (bm, value) values ('dzc_is_link', '1'), ('dzc_show_type', '0'), ('dzc_pp', '2'),
                    ('dzc_port', '" + port + @"'), ('dzc_parm_set', '9600,N,8,1'), ('dzc_send_type', '0'), ('dzc_zl_digit', '3'), ('dzc_out_str_len', '8');");    //大华 ASC，被动模式

                using (FrmScale frm = new FrmScale())
                {
                    frm.Show();
                    File.WriteAllText(port + ".scale", "001.050");    //秤发来的帧
                    // With three weight decimals and frame length 8 set above, this frame is
                    // expected to read as 1.05.
                    Ui.Pump(() => frm.lblWeight.Text == "1.05");
                }
            }
        }
    }
}
