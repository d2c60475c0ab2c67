using DAL;
using log4net;
using Model;
using Model.Other;
using Promote;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using Utility;

namespace BLL
{
    public partial class PrinterOnlineBLL : BaseBLL
    {
		private sealed partial class PrinterJob
		{
			internal Model.BaseResult Print()
			{
				Model.BaseResult baseResult = new Model.BaseResult
				{
					Success = true
				};
				try
				{
					Model.Ts_Print_Template ts_Print_Template = scope.templateList.Where(IsConfigTemplate).FirstOrDefault();
					if (scope.args.isTest)
					{
						ts_Print_Template = scope.templateList.Where(scope.IsTestTemplate).FirstOrDefault();
					}
					if (ts_Print_Template == null)
					{
						scope.args.br.Success = false;
						scope.args.br.Message.Add(((Model.Ts_Print_Config)config).name + "模板不存在");
						return scope.args.br;
					}
					List<Model.Line> list = scope._liness;
					if (((Model.Ts_Print_Config)config).printtype == 3)
					{
						if (scope.kitchen_print_tc_fk == "1")
						{
							List<Model.Line> list2 = list.Mapper<Model.Line, Model.Line>().ToList().Where((Model.Line a) => a.id_sp == "" && a.taocan != null).ToList();
							list = list.Where((Model.Line a) => a.id_sp != "" || a.taocan == null).ToList();
							foreach (Model.Line item in list2)
							{
								List<Model.MealItem> list3 = JsonConvert.DeserializeObject<List<Model.MealItem>>(item.taocan ?? "");
								List<Model.Tb_Shopsp> list4 = new Tb_ShopspBLL().GetList(new { id = list3.Select((Model.MealItem a) => a.id_sp) });
								if (list3 != null)
								{
									foreach (Model.MealItem m in list3)
									{
										var text = string.Empty;
										if (m.taste != null && m.taste.kw != null)
										{
											text = JsonConvert.SerializeObject(m.taste);
										}
										var text2 = list4.FirstOrDefault((Model.Tb_Shopsp t) => t.id == m.id_sp)?.id_spfl;
										Model.Line line = new Model.Line
										{
											id_sp = m.id_sp,
											mc = m.name,
											sl = m.sl * item.sl,
											gg = m.gg,
											taste = text,
											id_spfl = text2,
											flag_zddj = item.flag_zddj
										};
										if (item.sl_tuicai > decimal.Zero)
										{
											line.sl_tuicai = m.sl * item.sl_tuicai;
											line.sl = m.sl * item.sl;
										}
										list.Add(line);
									}
								}
							}
						}
						else if (scope.kitchen_print_tc_fk == "2")
						{
							List<Model.Line> list5 = new List<Model.Line>();
							List<Model.Line> list6 = list.Mapper<Model.Line, Model.Line>().ToList().Where((Model.Line a) => a.id_sp == "" && a.taocan != null).ToList();
							list = list.Where((Model.Line a) => a.id_sp != "" || a.taocan == null).ToList();
							foreach (Model.Line item2 in list6)
							{
								List<Model.MealItem> list7 = JsonConvert.DeserializeObject<List<Model.MealItem>>(item2.taocan ?? "");
								if (list7 != null)
								{
									foreach (Model.MealItem item3 in list7)
									{
										Model.Line line2 = item2.Mapper<Model.Line, Model.Line>();
										line2.taocan = $"[{JsonConvert.SerializeObject(item3)}]";
										line2.id_spfl = "";
										line2.id_sp = item3.id_sp;
										list5.Add(line2);
									}
								}
							}
							list = list.Where((Model.Line a) => a.id_sp != "" && a.taocan == null).ToList();
							list.AddRange(list5);
						}
					}
					if (((Model.Ts_Print_Config)config).printtype == 1)
					{
						List<Model.Line> list9 = list.Where((Model.Line a) => a.id_sp == "" && a.taocan != null).ToList();
						list = list.Where((Model.Line a) => a.id_sp != "" || a.taocan == null).ToList();
						foreach (Model.Line item4 in list9)
						{
							List<Model.MealItemQuery> list10 = new List<Model.MealItemQuery>();
							List<Model.Line> list11 = new List<Model.Line>();
							List<Model.MealItemQuery> list12 = JsonConvert.DeserializeObject<List<Model.MealItemQuery>>(item4.taocan ?? "");
							if (list12 != null)
							{
								foreach (Model.MealItemQuery item5 in list12)
								{
									Model.Tb_Shopsp item6 = new Tb_ShopspBLL().GetItem(new { id = ((Model.MealItem)item5).id_sp });
									if (item6 != null)
									{
										item5.id_spfl = item6.id_spfl;
									}
									if (((Model.Ts_Print_Config)config).id_spfl == "''," || string.IsNullOrEmpty(item6?.id_spfl) || ((Model.Ts_Print_Config)config).id_spfl == "0" || ((Model.Ts_Print_Config)config).id_spfl == "-1" || ((Model.Ts_Print_Config)config).id_spfl == "'0'," || string.IsNullOrEmpty(((Model.Ts_Print_Config)config).id_spfl) || (!string.IsNullOrEmpty(((Model.Ts_Print_Config)config).id_spfl) && !string.IsNullOrEmpty(item6?.id_spfl) && ((Model.Ts_Print_Config)config).id_spfl.Contains(item6?.id_spfl)))
									{
										list10.Add(item5);
									}
								}
								if (list10.Count > 0)
								{
									Model.Line line3 = item4.Mapper<Model.Line, Model.Line>();
									line3.id_spfl = list10.FirstOrDefault()?.id_spfl;
									line3.taocan = JsonConvert.SerializeObject(list10);
									list11.Add(line3);
								}
							}
							list.AddRange(list11);
						}
					}
					if (((Model.Ts_Print_Config)config).printtype != 2)
					{
						if (((Model.Ts_Print_Config)config).printtype == 3 && ((Model.Ts_Print_Config)config).printflorsp == 1)
						{
							list = list.Where(IsDishToPrint).ToList();
							if (list == null || list.Count <= 0)
							{
								scope.args.br.Success = false;
								scope.args.br.Message.Add("该打印项按菜品打印没有符合的菜品");
								Log.Info("PrinterBLL.Print_CDXP 该打印项按菜品打印没有符合的菜品 printtype = 3");
								return scope.args.br;
							}
						}
						else
						{
							foreach (Model.Line item7 in list.Where((Model.Line a) => a.id_sp != "" && a.taocan == null && a.id_spfl == "").ToList())
							{
								Model.Tb_Shopsp item8 = new Tb_ShopspBLL().GetItem(new { id = item7.id_sp });
								if (item8 != null)
								{
									item7.id_spfl = item8.id_spfl;
								}
							}
							list = list.Where(IsLineToPrint).ToList();
							if (list == null || list.Count <= 0)
							{
								scope.args.br.Success = false;
								scope.args.br.Message.Add("此分类没有打印项");
								return scope.args.br;
							}
						}
						if (((Model.Ts_Print_Config)config).printtype == 1 && scope.printerList_temp.Count() > 0)
						{
							list = list.Where(scope.IsCategoryLine).ToList();
							List<Model.Line> list13 = list.Where(scope.IsDishPrintedLine).ToList();
							if (list13.Count() > 0)
							{
								foreach (Model.Line item9 in list13)
								{
									Log.Info(item9.mc + " 设置了按菜品打印,按分类则不再打印");
								}
							}
						}
					}
					string text3 = ((Model.Ts_Print_Config)config).printername;
					if (scope.args.ht.ContainsKey("_printName"))
					{
						text3 = scope.args.ht["_printName"].ToString();
					}
					List<Model.Other.PrintTemplateOnlineAttr> list14 = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(ts_Print_Template?.Attribute);
					Utility.IPrinter iPrinter = null;
					for (int i = 0; i < ((Model.Ts_Print_Config)config).print_count; i++)
					{
						if (((Model.Ts_Print_Config)config).printtype == 3)
						{
							((Model.Ts_Print_Config)config).printstyle = 1;
						}
						int printstyle = ((Model.Ts_Print_Config)config).printstyle;
						int num = 1;
						if (printstyle == 1)
						{
							num = list.Count();
						}
						for (int j = 0; j < num; j++)
						{
							PaperWidth pageWidth = ((Model.Ts_Print_Config)config).size == "58" ? PaperWidth.Paper58 : PaperWidth.Paper80;
							if (string.IsNullOrEmpty(text3) || text3 == "请选择打印机")
							{
								iPrinter = new Utility.NoDriverPrint(pageWidth);
							}
							else
							{
								iPrinter = new Utility.PrinterFactory().GetPrinter(text3, pageWidth, default(int?));
							}
							int num2 = 9;
							num2 = ((ts_Print_Template.Size != 58) ? ((ts_Print_Template.Size != 76) ? 11 : 11) : 9);
							int num3 = 20;
							num3 = ((ts_Print_Template.Size != 58) ? 20 : 16);
							List<Model.Line> list15 = new List<Model.Line>();
							if (printstyle == 1)
							{
								list15.Add(list[j]);
							}
							else
							{
								list15 = list;
							}
							foreach (Model.Other.PrintTemplateOnlineAttr item10 in list14)
							{
								foreach (Model.Other.Row row in item10.rows)
								{
									if (row.blankNumber >= 24)
									{
										row.blankNumber = row.blankNumber / 24 + 1;
									}
									for (int num4 = 1; num4 < row.blankNumber; num4++)
									{
										iPrinter.NewRow();
									}
									foreach (Model.Other.Component item11 in row.components)
									{
										bool flag = true;
										string text5 = string.IsNullOrEmpty(item11.placeholder) ? "" : item11.placeholder.ToString();
										if (text5.ToString().Contains("pay_way_je") || text5.ToString().Contains("paihao") || text5.ToString().Contains("je_yh"))
										{
											flag = false;
										}
										int x = num2;
										int num5 = int.Parse(item11.valueStyle?.fontSize ?? "1");
										x += num5;
										if (num5 == 4)
										{
											x = num3;
										}
										else if (num5 == 6)
										{
											x = num3 + 2;
										}
										if (item11.type == "text")
										{
											if (!item11.isShow)
											{
												if (text5.ToString().Contains("flag_type"))
												{
													iPrinter.NewRow();
												}
												continue;
											}
											StringAlignment val = (item11.valueStyle?.align == "" || item11.valueStyle?.align == "left") ? StringAlignment.Near : ((item11.valueStyle?.align == "center") ? StringAlignment.Center : StringAlignment.Far);
											if (text5.Contains("ticket_name") && !string.IsNullOrEmpty(scope.args.title))
											{
												item11.value = scope._title;
											}
											if (text5.Contains("sl_total"))
											{
												flag = false;
											}
											bool flag2 = true;
											var templateTextValue = scope.args.templateHelper.GetTemplateTextValue(scope._head, list15, null, item11, null, decimal.Zero, out flag2, scope.args.isTest, 3, null);
											if (item11.label == "单号" && scope.args.templateHelper.IsTakeoutPlatform(scope._head.bm_djlx_origin))
											{
												templateTextValue = "订单号:" + scope.vm?.extOrderNo;
											}
											if (item11.label == "操作员")
											{
												templateTextValue = "操作员:" + LogonModel.user?.name;
											}
											if (item11.label == "开单时间")
											{
												templateTextValue = "时间:" + scope._head.rq;
											}
											if (scope.args.templateHelper.IsTakeoutPlatform(scope._head.bm_djlx_origin))
											{
												if (item11.label == "桌/牌号")
												{
													templateTextValue = "#" + scope.vm?.thirdSn + "  " + scope.args.templateHelper.GetTakeoutName(scope._head.bm_djlx_origin);
												}
												if (item11.label == "整单备注")
												{
													Model.Td_Ls_Dd_Wm td_Ls_Dd_Wm = null;
													try
													{
														td_Ls_Dd_Wm = JsonConvert.DeserializeObject<Model.Td_Ls_Dd_Wm>(scope._head.bz);
														if (td_Ls_Dd_Wm != null)
														{
															templateTextValue = "整单备注:" + (td_Ls_Dd_Wm?.userNote);
														}
													}
													catch
													{
													}
												}
											}
											if (flag2)
											{
												float x_PrintStart = 0f;
												if (text5.Contains("flag_type"))
												{
													x_PrintStart = 0.5f;
												}
												iPrinter.PrintText(templateTextValue, x, val, 1f, x_PrintStart, item11.valueStyle?.fontWeight == "bold");
												if (text5.Contains("sl_total"))
												{
													flag = false;
												}
											}
											else
											{
												flag = false;
											}
										}
										else if (item11.type == "gridShowChildren")
										{
											int num6 = 1;
											float num7 = 0f;
											Model.Other.Columnset[] columnSet = item11.thead.tableRowSet.columnSet;
											foreach (Model.Other.Columnset headColumn in columnSet)
											{
												if (!headColumn.isShow)
												{
													num6++;
													continue;
												}
												int x2 = num2;
												int num8 = int.Parse(headColumn.valueStyle?.fontSize ?? "1");
												x2 += num8;
												if (num8 == 4)
												{
													x2 = num3;
												}
												else if (num8 == 6)
												{
													x2 = num3 + 2;
												}
												StringAlignment val2 = (headColumn.valueStyle?.align == "" || headColumn.valueStyle?.align == "left") ? StringAlignment.Near : ((headColumn.valueStyle?.align == "center") ? StringAlignment.Center : StringAlignment.Far);
												float num9 = float.Parse(headColumn.width) / 100f;
												if (num6 == 2 && item11.thead.tableRowSet.columnSet.Length == 3 && !item11.thead.tableRowSet.columnSet[2].isShow)
												{
													num9 += float.Parse(item11.thead.tableRowSet.columnSet[2].width) / 100f;
												}
												iPrinter.PrintText(headColumn.value, x2, val2, num9, num7, headColumn.valueStyle?.fontWeight == "bold");
												num7 += num9;
												num6++;
											}
											iPrinter.NewRow();
											iPrinter.PrintLine(9);
											if (scope.args.isTest)
											{
												iPrinter.NewRow();
												Model.Other.Tablerowset1[] tableRowSet = item11.tbody.tableRowSet;
												foreach (Model.Other.Tablerowset1 bodyRow in tableRowSet)
												{
													num6 = 1;
													Model.Other.Columnset1[] columnSet2 = bodyRow.columnSet;
													foreach (Model.Other.Columnset1 bodyColumn in columnSet2)
													{
														if (bodyColumn.isShow)
														{
															int x3 = num2;
															int num10 = int.Parse(bodyColumn.valueStyle?.fontSize ?? "1");
															x3 += num10;
															if (num10 == 4)
															{
																x3 = num3;
															}
															else if (num10 == 6)
															{
																x3 = num3 + 2;
															}
															StringAlignment x_Align = (num6 == 1) ? StringAlignment.Near : StringAlignment.Far;
															float num11 = (num6 == 3) ? 0.8f : ((num6 == 1) ? 0f : 0.6f);
															float totalWidthScale = 1f * (float.Parse(bodyColumn.width) / item11.thead.tableRowSet.columnSet.Sum((Model.Other.Columnset a) => float.Parse(a.width)));
															iPrinter.PrintText(bodyColumn.value, x3, x_Align, totalWidthScale, num11, bodyColumn.valueStyle?.fontWeight == "bold");
															num6++;
														}
													}
													iPrinter.NewRow();
												}
											}
											else
											{
												Model.Other.Columnset1 typeColumn = null;
												foreach (Model.Other.Tablerowset1 bodyRow in item11.tbody.tableRowSet)
												{
													typeColumn = bodyRow.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typetype");
													if (typeColumn != null)
													{
														break;
													}
												}
												bool flag3 = typeColumn == null || typeColumn.isShow;
												Dictionary<string, Model.Other.Columnset1> dictionary = new Dictionary<string, Model.Other.Columnset1>();
												foreach (Model.Other.Tablerowset1 bodyRow2 in item11.tbody.tableRowSet)
												{
													Model.Other.Columnset1 namedColumn = bodyRow2.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typecp");
													if (namedColumn != null)
													{
														dictionary.Add("品名", namedColumn);
													}
													namedColumn = bodyRow2.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typesl");
													if (namedColumn != null)
													{
														dictionary.Add("数量", namedColumn);
													}
													namedColumn = bodyRow2.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typeje");
													if (namedColumn != null)
													{
														dictionary.Add("金额", namedColumn);
													}
												}
												Model.Other.Columnset1 tasteColumn = null;
												foreach (Model.Other.Tablerowset1 bodyRow3 in item11.tbody.tableRowSet)
												{
													tasteColumn = bodyRow3.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typetaste");
													if (tasteColumn != null)
													{
														break;
													}
												}
												bool flag4 = tasteColumn == null || tasteColumn.isShow;
												Model.Other.Tablerowset1 firstRow = item11.tbody.tableRowSet.FirstOrDefault();
												Model.Other.Columnset1 firstColumn = firstRow?.columnSet.FirstOrDefault();
												int x4 = num2;
												int firstSize = int.Parse(firstColumn?.valueStyle?.fontSize ?? "1");
												x4 += firstSize;
												if (firstSize == 4)
												{
													x4 = num3;
												}
												else if (firstSize == 6)
												{
													x4 = num3 + 2;
												}
												Model.Other.Tablerowset1 lastRow = item11.tbody.tableRowSet.LastOrDefault();
												Model.Other.Columnset1 lastColumn = lastRow?.columnSet.FirstOrDefault();
												int num13 = num2;
												int lastSize = int.Parse(lastColumn?.valueStyle?.fontSize ?? "1");
												num13 += lastSize;
												if (lastSize == 4)
												{
													num13 = num3;
												}
												bool flag5 = true;
												bool flag6 = true;
												float x_PrintStart2 = 0f;
												float x_PrintStart3 = 0f;
												StringAlignment val65 = StringAlignment.Near;
												foreach (Model.Line item12 in list15)
												{
													x_PrintStart2 = 0f;
													if (string.IsNullOrEmpty(item12.mc))
													{
														item12.mc = item12.bz;
														item12.bz = null;
													}
													if (item12.sl != decimal.Zero)
													{
														if (dictionary.ContainsKey("品名"))
														{
															flag5 = dictionary["品名"].isShow;
															flag6 = (dictionary["品名"].valueStyle?.fontWeight == "bold");
															val65 = (dictionary["品名"].valueStyle.align == "" || dictionary["品名"].valueStyle.align == "left") ? StringAlignment.Near : ((dictionary["品名"].valueStyle.align == "center") ? StringAlignment.Center : StringAlignment.Far);
															x_PrintStart3 = float.Parse(dictionary["品名"].width) / 100f;
														}
														iPrinter.NewRow();
														if (flag5)
														{
															iPrinter.PrintText((item12.flag_zddj == 1) ? ("【等】" + item12.mc) : item12.mc, x4, val65, x_PrintStart3, x_PrintStart2, flag6);
															x_PrintStart2 += x_PrintStart3;
														}
														if (dictionary.ContainsKey("数量"))
														{
															flag5 = dictionary["数量"].isShow;
															flag6 = (dictionary["数量"].valueStyle?.fontWeight == "bold");
															val65 = (dictionary["数量"].valueStyle.align == "" || dictionary["数量"].valueStyle.align == "left") ? StringAlignment.Near : ((dictionary["数量"].valueStyle.align == "center") ? StringAlignment.Center : StringAlignment.Far);
															x_PrintStart3 = float.Parse(dictionary["数量"].width) / 100f;
															if (dictionary.ContainsKey("金额") && !dictionary["金额"].isShow && dictionary.Count == 3)
															{
																x_PrintStart3 += float.Parse(dictionary["金额"].width) / 100f;
															}
														}
														else
														{
															flag5 = true;
														}
														if (flag5)
														{
															var content4 = DecimalExtension.Digit((item12.sl_tuicai > decimal.Zero && item12.sl == decimal.Zero) ? -item12.sl_tuicai : item12.sl, scope.args.templateHelper.sl_digit);
															string content3 = "/";
															string content2;
															if (!(item12.gg?.Length > 2))
															{
																content2 = item12.gg ?? "";
															}
															else
															{
																content2 = item12.gg?.Substring(0, 2);
															}
															iPrinter.PrintText(content4 + content3 + content2, x4, val65, x_PrintStart3, x_PrintStart2, flag6);
															x_PrintStart2 += x_PrintStart3;
														}
														if (dictionary.ContainsKey("金额"))
														{
															flag5 = dictionary["金额"].isShow;
															flag6 = (dictionary["金额"].valueStyle?.fontWeight == "bold");
															val65 = (dictionary["金额"].valueStyle.align == "" || dictionary["金额"].valueStyle.align == "left") ? StringAlignment.Near : ((dictionary["金额"].valueStyle.align == "center") ? StringAlignment.Center : StringAlignment.Far);
															x_PrintStart3 = float.Parse(dictionary["金额"].width) / 100f;
														}
														if (flag5)
														{
															iPrinter.PrintText(string.Format("{0}", DecimalExtension.Digit(item12.je_ys, scope.args.templateHelper.je_digit)), x4, val65, x_PrintStart3, x_PrintStart2, flag6);
															x_PrintStart2 += x_PrintStart3;
														}
													}
													List<Model.MealItem> list16 = JsonConvert.DeserializeObject<List<Model.MealItem>>(item12.taocan ?? "");
													if (list16 != null)
													{
														foreach (Model.MealItem item13 in list16)
														{
															iPrinter.NewRow();
															var textStr = string.Empty;
															if (item13.taste != null && item13.taste.kw != null)
															{
																textStr = string.Join(";", item13.taste?.kw?.Select(delegate(Model.Taste t)
																{
																	string prefix;
																	if (t.type != "2")
																	{
																		prefix = (t.type == "3") ? "￥" : "";
																	}
																	else
																	{
																		prefix = "不";
																	}
																	return prefix + t.text;
																}).ToArray());
															}
															iPrinter.PrintText(string.Format("{0}*{1}{2}{3}", item13.name, DecimalExtension.Digit(item13.sl, scope.args.templateHelper.sl_digit), (!string.IsNullOrEmpty(textStr)) ? "," : "", textStr), x4, StringAlignment.Near, 1f, 0f, flag6);
														}
													}
													Model.Tastes tastes = JsonConvert.DeserializeObject<Model.Tastes>(item12.taste);
													StringBuilder stringBuilder2 = new StringBuilder();
													StringBuilder stringBuilder = new StringBuilder();
													if (tastes == null)
													{
														tastes = new Model.Tastes();
													}
													if (tastes.jl == null)
													{
														tastes.jl = new List<Model.Taste>();
													}
													if (tastes.kw == null)
													{
														tastes.kw = new List<Model.Taste>();
													}
													foreach (Model.Taste kw in tastes.kw)
													{
														stringBuilder2.Append("；");
														stringBuilder2.Append(kw.text);
													}
													foreach (Model.Taste jl in tastes.jl)
													{
														stringBuilder2.Append("；");
														stringBuilder2.Append(jl.text);
														stringBuilder2.Append("*");
														stringBuilder2.Append(DecimalExtension.Digit(jl.sl, 0));
													}
													stringBuilder.Append(item12.bz);
													if (stringBuilder2.Length > 0)
													{
														stringBuilder2.Remove(0, 1);
													}
													if (flag3 && !string.IsNullOrEmpty(stringBuilder2.ToString()))
													{
														iPrinter.NewRow();
														iPrinter.PrintText("【" + stringBuilder2.ToString() + "】", num13, StringAlignment.Near, 1f, 0f, typeColumn?.valueStyle?.fontWeight == "bold");
													}
													if (flag4 && !string.IsNullOrEmpty(stringBuilder.ToString()))
													{
														iPrinter.NewRow();
														iPrinter.PrintText("【" + stringBuilder.ToString() + "】", num13, StringAlignment.Near, 1f, 0f, tasteColumn?.valueStyle?.fontWeight == "bold");
													}
												}
											}
										}
										else if (item11.type == "logo")
										{
											if (!item11.isShow || string.IsNullOrEmpty(item11.placeholder))
											{
												continue;
											}
											StringAlignment val66 = (item11.valueStyle?.align == "" || item11.valueStyle?.align == "left") ? StringAlignment.Near : ((item11.valueStyle?.align == "center") ? StringAlignment.Center : StringAlignment.Far);
											try
											{
												NewWebClient newWebClient = new NewWebClient(3000);
												Image image = Image.FromStream(newWebClient.OpenRead(item11.placeholder));
												int width = image.Width;
												int height = image.Height;
												iPrinter.NewRow();
												iPrinter.PrintImage(image, val66, width, height);
											}
											catch (Exception)
											{
											}
										}
										if (flag)
										{
											iPrinter.NewRow();
										}
									}
									if (row.showLine)
									{
										iPrinter.PrintLine(9);
										iPrinter.NewRow();
									}
								}
							}
							iPrinter.Finish();
						}
						scope.args.br.Success = true;
					}
				}
				catch (Exception ex)
				{
					baseResult.Success = false;
					baseResult.Message.Add(ex.Message);
					Log.Error(ex);
				}
				return baseResult;
			}
		}
    }
}
