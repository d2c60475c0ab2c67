/*
 * Button, combo-box and printer-list handlers for a receipt-template settings form. Export loads
 * the saved template by templateId, turns it into XML and writes it to a file the user picks. Test
 * print builds sample order, line, payment and member data. On the DoWorkAsync worker it sends
 * that data to a local or online print method, chosen by the selected template's flag_online and
 * the form's templateType. Refresh and drop-down first pull online templates for templateType, and
 * only on success rebind or rebuild the template view.
 */
using BLL;
using Model;
using Model.Other;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Printing;
using System.Windows.Forms;
using UI.Lib;
using Utility;
using Utility.ThermalPrinter;

namespace UI
{
	public partial class FrmSettingTicketNew : FormBase
	{
		private void btnExport_Click(object sender, EventArgs e)
		{
			// A null result means the template has no saved row yet, so export stops with a prompt
			// to save first.
			var template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();

			if (template == null) { using (var msg = new Messages("请保存后再导出", false)) { msg.ShowDialog(); } return; }

			SaveFileDialog exportFile = new SaveFileDialog();
			exportFile.FileName = "PrintTemplate_" + DateTime.Now.ToString("MMddHHmmss");
			exportFile.InitialDirectory = "D:\\";
			exportFile.Filter = "小票模板文件| *.xml";
			if (exportFile.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					var filename = exportFile.FileName;
					if (String.IsNullOrEmpty(filename)) { return; }

					// The template is serialized to JSON and converted to XML under a single
					// "template" root element, which DeserializeXNode needs when the JSON has
					// several top-level properties.
					var xml = JsonConvert.DeserializeXNode(JsonConvert.SerializeObject(template, ""), "template").ToString();

					TextUtil.WriteToFileUTF8(filename, xml, true);
				}
				catch
				{
					using (var msg = new Messages("导出失败", false)) { msg.ShowDialog(); }
					return;
				}
				using (var msg = new Messages("导出成功", false)) { msg.ShowDialog(); }
			}
		}

		private void btnViewer_Click(object sender, EventArgs e)
		{
			// Reloads _template from storage before FillControls, so the preview shows the saved
			// version rather than unsaved edits.
			_template = new Ts_Print_TemplateBLL().Get(new { Id = templateId }).FirstOrDefault();

			FillControls();
			using (var msg = new Messages("生成预览成功", false)) { msg.ShowDialog(); }
		}

		private void btnPrintTest_Click(object sender, EventArgs e)
		{
			// grant becomes the sample member's discount value zk.
			var grant = 1;
			{
				var printBLL = new PrinterBLL();
				// The sample head matches the lines below: je_mxtotal 63 is 24 + 39 + 0 of line
				// je, and je_ys 53 is 24 + 29 + 0 of line je_ys.
				Td_Pos_1 _head = new Td_Pos_1
				{
					paihao = "A001",
					flag_type = 1,
					rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
					je_zh = 47,
					dh = "1000200126111502136199",
					rs_table = 2,
					je_mxtotal = 63,
					je_ys = 53,
				};

				List<Line> _lines = new List<Line>
				{
					new Line
					{
						id_sp = "123",
						gg = "常规",
						mc = "手撕包菜",
						sl  = 1,
						je = 24,
						je_yh_total= 0,
						je_ys= 24,
						taste= "{\"kw\":[],\"jl\":[{\"type\":\"免费加料\",\"text\":\"加香菜\",\"sl\":1.0,\"je\":0.00}]}"
					},
					new Line
					{
						id_sp = "456" ,
						mc="金汤肥牛" ,
						sl  = 1,
						je = 39,
						je_yh_total= 0,
						je_ys= 29,
					},
					new Line
					{
						id_sp = "567",
						mc="五常大米饭" ,
						sl = 2,
						je = 0,
						je_yh_total= 10,
						je_ys= 0,
					},
				};


				// Takes the first pay type whose flag_type is 1; the null-conditional leaves payId
				// null when none exists.
				string payId = new Tb_PayBLL().Get().FirstOrDefault(t => t.flag_type == 1)?.id;
				List<Td_Pos_Sk> _sks = new List<Td_Pos_Sk>
				{
					new Td_Pos_Sk
					{
						je = 100,
						id_pay = payId,
						flag_sk = 1,
					}
				};

				Member _member = new Member
				{
					baseinfo = new Baseinfo
					{
						name = "张三",
						phone = "136****8888",
						membercard = "10000",
						zk = grant
							,
					},
				};

				Hashtable ht = new Hashtable
				{
						{ "_head", _head },
						{ "_lines", _lines },
						{ "_sks", _sks },
						{ "_czk_test", _member },
				};
				// Read here, outside the work delegate, so the lambda uses the selection made at
				// click time.
				var selectedItem = cmbTemplate.SelectedItem as Ts_Print_Template;
				this.DoWorkAsync((br) =>
				{
					// flag_online 0 prints the sample Hashtable through PrinterBLL, and
					// flag_online 1 prints by template id through PrinterOnlineBLL.
					if (selectedItem.flag_online == 0)
					{
						// Types 1, 2, 5, 40 and 6 are the checkout, pre-checkout, takeout,
						// shift-handover and member-recharge slips named in the log text.
						if (templateType == 1)
						{
							br = printBLL.Print_Jzd(ht); Log.Info("结账单打印 " + br.Message.FirstOrDefault());
						}
						else if (templateType == 2)
						{
							br = printBLL.Print_Yjd(ht); Log.Info("预结单打印 " + br.Message.FirstOrDefault());
						}
						else if (templateType == 5)
						{
							// This mutates the shared _head, so the takeout table below carries
							// origin code WD004. Only one branch runs per click.
							_head.bm_djlx_origin = "WD004";
							var htWmd = new Hashtable
							{
									{ "_head", _head },
									{ "_lines", _lines },
									{ "_sks", _sks },
									{ "_czk_test", _member },
							};

							br = printBLL.Print_Wmd(htWmd); Log.Info("外卖单打印 " + br.Message.FirstOrDefault());
						}
						else if (templateType == 40)
						{
							// The handover sample uses a fixed timestamp and a single zero-amount
							// row for the first pay type.
							var lsjb = new Td_Ls_Jb_1();
							var _bys = new List<Td_Ls_Jb_2>();
							var _payTypes = new Tb_PayBLL().Get();
							{
								lsjb.rq = "2020-10-31 13:35:21";
								lsjb.rq_create = "2020-10-31 13:35:21";
								lsjb.bs_xs = 0;
								_bys.Add(new Td_Ls_Jb_2
								{
									flag_type = 1,
									je = 0,
									bs = 0,
									id_pay = _payTypes.FirstOrDefault().id,
								});
							}

							var htJb = new Hashtable
							{
								{ "_head", lsjb },
								{ "_body", _bys },
								{ "_lsjb", new Lsjb_Query() }
							};
							br = printBLL.Print_Jb(htJb); Log.Info("交班单打印 " + br.Message.FirstOrDefault());
						}
						else if (templateType == 6)
						{
							var htHycz = new Hashtable
							{
									{ "member", _member },
									{ "title" , "会员充值单" },
									{ "dh"    , "1000210918101013044194" },
									{ "je_pre", 4.0 },
									{ "je_cz" , 20.0 },
									{ "je_zs" , 0.0 },
									{ "je_qm" , 24.0 },
									{ "pay_type", "现金" }
							};

							br = printBLL.Print_Hycz(htHycz); Log.Info("会员充值单打印 " + br.Message.FirstOrDefault());
						}
					}
					else if (selectedItem.flag_online == 1)
					{
						// The online branch replaces ht with a table holding only the selected
						// template id.
						ht = new Hashtable { { "_onlineId", selectedItem.Id } };
						var printOnlineBLL = new PrinterOnlineBLL();
						if (templateType == 1)
						{
							// Checkout and pre-checkout both go to Print_OnlineJzd and differ only
							// in the string code argument.
							br = printOnlineBLL.Print_OnlineJzd(ht, "100", true); Log.Info("结账单打印 " + br.Message.FirstOrDefault());
						}
						else if (templateType == 2)
						{
							br = printOnlineBLL.Print_OnlineJzd(ht, "200", true); Log.Info("预结单打印 " + br.Message.FirstOrDefault());
						}
						else if (templateType == 5)
						{
							_head.bm_djlx_origin = "WD004";
							// bz carries the takeout details as a JSON string, and flag_type is
							// set to 3 for the online takeout sample.
							_head.bz = "{\"orderTypeName\": \"外卖\",\"thirdSn\": \"2\",\"userNote\": \"不要放葱\", \"extOrderNo\":\"118288460728392286\",\"discounts\": [\"满50-15元\",\"配送费减3元\"], \"shr\": \"李四\", \"shr_phone\": \"136****8888\", \"shr_address\": \"XX区XX街XX小区XX室\",\"sendTime\": \"MM-DD HH:mm 送达\"}";
							_head.flag_type = 3;
							{
								var htWmd = new Hashtable
							{
									{ "_head", _head },
									{ "_lines", _lines },
									{ "_sks", _sks },
									{ "_czk_test", _member },
									{ "real_pay_je", 53 }
							};
								br = printOnlineBLL.Print_OnlineWmd(htWmd, "300", true); Log.Info("在线外卖单打印 " + br.Message.FirstOrDefault());
							}
						}
						else if (templateType == 6)
						{
							var htHycz = new Hashtable {
								{ "title" , "会员充值单" },
								{ "member", _member },
								{ "dh"    , "1000210918101013044194" },
								{ "je_pre", 4.0 },
								{ "je_cz" , 20.0 },
								{ "je_zs" , 0.0 },
								{ "je_qm" , 24.0 },
								{ "pay_type", "现金" }
							};
							// The online recharge slip uses the same local Print_Hycz call and
							// sample table as the offline branch.
							br = printBLL.Print_Hycz(htHycz); Log.Info("在线会员充值单打印 " + br.Message.FirstOrDefault());
						}
					}

					// When no branch matches, br is returned as received from DoWorkAsync.
					return br;
				}, br =>
				{
					// Only a failed result shows a dialog, with its first message; success is
					// silent.
					if (!br.Success)
						using (var msg = new Messages(br.Message.FirstOrDefault(), true))
							msg.ShowDialog(this);
				}, true);
			}
		}

		private void PrintName_SelectedIndexChanged(object sender, EventArgs e)
		{
			String name = printName.SelectedItem?.ToString();
			var printServer = new LocalPrintServer();
			// Searches local print queues for an exact name match; when none matches, the port
			// label and default printer stay unchanged.
			var printQueue = printServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local }).FirstOrDefault(s => s.Name == name);
			if (printQueue != null)
			{
				var printPort = printQueue.QueuePort;
				//display the printer port
				this.printPort.Text = printPort.Name;
				// The port name, not the printer name, is passed to SetDefaultPrinter.
				SetDefaultPrinter(printPort.Name);

			}
		}

		private void cmbTemplate_DropDown(object sender, EventArgs e)
		{
			this.DoWorkAsync(br =>
			{
				// The combo is rebound only after the online fetch succeeds, so a failed fetch
				// leaves the current list as it was.
				br = new DataAsyncBLL().GetOnlineTemplate(templateType, null);
				return br;
			}, br =>
			{
				if (br.Success)
				{
					BindPrintTemplate(false);
				}
			}, false);
		}

		private void btnReflesh_Click(object sender, EventArgs e)
		{
			this.DoWorkAsync(br =>
			{
				br = new DataAsyncBLL().GetOnlineTemplate(templateType, null);
				return br;
			}, br =>
			{
				if (br.Success)
				{
					var templateBLL = new Ts_Print_TemplateBLL();
					// Reloads the template list filtered by the current templateId and
					// templateType before deciding how to redraw.
					_templteList = templateBLL.QueryJzdList(new { Id = templateId, Type = templateType });
					var selectedItem = cmbTemplate.SelectedItem as Ts_Print_Template;
					if (selectedItem?.flag_online == (int)PrintTemplateOnline.Online)
					{
						var convIitem = _templteList.FirstOrDefault(s => s.Id == selectedItem.Id && s.flag_online == selectedItem.flag_online);
						// Online templates keep their layout as JSON in Attribute, which becomes
						// _onlineTempAttrs for ViewOnlineTemplate. Offline templates are redrawn
						// by BuildControls.
						_onlineTempAttrs = JsonConvert.DeserializeObject<List<PrintTemplateOnlineAttr>>(convIitem?.Attribute);
						ViewOnlineTemplate();
					}
					else
					{
						BuildControls();
					}
				}
			}, false);
		}

		/// <summary> 
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
