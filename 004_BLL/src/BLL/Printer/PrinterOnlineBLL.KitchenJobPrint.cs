/*
 * Builds and prints kitchen tickets for one order on one configured printer. Print picks a print
 * template from scope.templateList and reshapes the order lines in scope._liness according to
 * config.printtype: set-meal lines are split or filtered by category, and plain lines are filtered
 * per dish or per category. It then renders the template's JSON rows component by component
 * through a Utility.IPrinter, once per copy and per ticket. Checks that fail early write their
 * message into the shared scope.args.br and return it. Exceptions are caught into a local result
 * that is returned instead.
 */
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
			/// <summary>
			/// Returns one of two result objects. Early "no template" or "nothing to print" exits
			/// return scope.args.br. A normal finish or a caught exception returns the local
			/// baseResult, which starts out successful.
			/// </summary>
			internal Model.BaseResult Print()
			{
				Model.BaseResult baseResult = new Model.BaseResult
				{
					Success = true
				};
				try
				{
					// In test mode the test template replaces the configured one, even when a
					// configured template was found.
					Model.Ts_Print_Template ts_Print_Template = scope.templateList.Where(IsConfigTemplate).FirstOrDefault();
					if (scope.args.isTest)
					{
						ts_Print_Template = scope.templateList.Where(scope.IsTestTemplate).FirstOrDefault();
					}
					if (ts_Print_Template == null)
					{
						scope.args.br.Success = false;
						scope.args.br.Message.Add(config.name + "模板不存在");
						return scope.args.br;
					}
					// Where(...).ToList() below builds new lists, but the Line objects in them
					// remain shared with the scope. Field writes further down (id_spfl, mc, bz)
					// therefore also change scope._liness entries.
					List<Model.Line> lines = scope._liness;
					// A set-meal line is recognised throughout by an empty id_sp together with a
					// non-null taocan JSON list of meal items.
					if (config.printtype == 3)
					{
						// Mode "1" replaces each set-meal line with one standalone Line per meal
						// item. The item quantity is multiplied by the set quantity, so an item
						// with sl 2 in a set ordered 3 times gets sl 6. The category comes from
						// the Tb_Shopsp record with the same id, and the taste JSON is kept only
						// when it has a kw list.
						if (scope.kitchen_print_tc_fk == "1")
						{
							List<Model.Line> mealLines = lines.Mapper<Model.Line, Model.Line>().ToList().Where((Model.Line a) => a.id_sp == "" && a.taocan != null).ToList();
							lines = lines.Where((Model.Line a) => a.id_sp != "" || a.taocan == null).ToList();
							foreach (Model.Line mealLine in mealLines)
							{
								List<Model.MealItem> mealItems = JsonConvert.DeserializeObject<List<Model.MealItem>>(mealLine.taocan ?? "");
								List<Model.Tb_Shopsp> mealDishes = new Tb_ShopspBLL().GetList(new { id = mealItems.Select((Model.MealItem a) => a.id_sp) });
								if (mealItems != null)
								{
									foreach (Model.MealItem m in mealItems)
									{
										var tasteJson = string.Empty;
										if (m.taste != null && m.taste.kw != null)
										{
											tasteJson = JsonConvert.SerializeObject(m.taste);
										}
										var categoryId = mealDishes.FirstOrDefault((Model.Tb_Shopsp t) => t.id == m.id_sp)?.id_spfl;
										Model.Line line = new Model.Line
										{
											id_sp = m.id_sp,
											mc = m.name,
											sl = m.sl * mealLine.sl,
											gg = m.gg,
											taste = tasteJson,
											id_spfl = categoryId,
											flag_zddj = mealLine.flag_zddj
										};
										// Returned quantities scale the same way: an item with sl
										// 1 in a set with sl_tuicai 2 gets sl_tuicai 2.
										if (mealLine.sl_tuicai > decimal.Zero)
										{
											line.sl_tuicai = m.sl * mealLine.sl_tuicai;
											line.sl = m.sl * mealLine.sl;
										}
										lines.Add(line);
									}
								}
							}
						}
						else if (scope.kitchen_print_tc_fk == "2")
						{
							List<Model.Line> splitLines = new List<Model.Line>();
							List<Model.Line> mealLines = lines.Mapper<Model.Line, Model.Line>().ToList().Where((Model.Line a) => a.id_sp == "" && a.taocan != null).ToList();
							lines = lines.Where((Model.Line a) => a.id_sp != "" || a.taocan == null).ToList();
							foreach (Model.Line mealLine in mealLines)
							{
								List<Model.MealItem> mealItems = JsonConvert.DeserializeObject<List<Model.MealItem>>(mealLine.taocan ?? "");
								if (mealItems != null)
								{
									foreach (Model.MealItem mealItem in mealItems)
									{
										Model.Line itemLine = mealLine.Mapper<Model.Line, Model.Line>();
										itemLine.taocan = $"[{JsonConvert.SerializeObject(mealItem)}]";
										itemLine.id_spfl = "";
										itemLine.id_sp = mealItem.id_sp;
										splitLines.Add(itemLine);
									}
								}
							}
							// This keeps only plain dish lines (non-empty id_sp, null taocan)
							// before the split copies are appended. Any other line that still
							// carries taocan is dropped here.
							lines = lines.Where((Model.Line a) => a.id_sp != "" && a.taocan == null).ToList();
							lines.AddRange(splitLines);
						}
					}
					// For printtype 1, set-meal lines are kept only if at least one of their meal
					// items passes the category test below. A kept line carries only the matching
					// items, and its id_spfl is the first match's category.
					if (config.printtype == 1)
					{
						List<Model.Line> mealLines = lines.Where((Model.Line a) => a.id_sp == "" && a.taocan != null).ToList();
						lines = lines.Where((Model.Line a) => a.id_sp != "" || a.taocan == null).ToList();
						foreach (Model.Line mealLine in mealLines)
						{
							List<Model.MealItemQuery> matchedItems = new List<Model.MealItemQuery>();
							List<Model.Line> matchedLines = new List<Model.Line>();
							List<Model.MealItemQuery> mealItemQueries = JsonConvert.DeserializeObject<List<Model.MealItemQuery>>(mealLine.taocan ?? "");
							if (mealItemQueries != null)
							{
								foreach (Model.MealItemQuery mealItem in mealItemQueries)
								{
									Model.Tb_Shopsp dish = new Tb_ShopspBLL().GetItem(new { id = mealItem.id_sp });
									if (dish != null)
									{
										mealItem.id_spfl = dish.id_spfl;
									}
									// An item passes when the configured category list is empty or
									// one of the sentinel values "''," "0" "-1" "'0',", or when
									// the dish has no category. Otherwise it passes when
									// config.id_spfl contains the dish category as a plain
									// substring. For example, config "'12','15'," and dish
									// category "15" match.
									if (config.id_spfl == "''," || string.IsNullOrEmpty(dish?.id_spfl) || config.id_spfl == "0" || config.id_spfl == "-1" || config.id_spfl == "'0'," || string.IsNullOrEmpty(config.id_spfl) || (!string.IsNullOrEmpty(config.id_spfl) && !string.IsNullOrEmpty(dish?.id_spfl) && config.id_spfl.Contains(dish?.id_spfl)))
									{
										matchedItems.Add(mealItem);
									}
								}
								if (matchedItems.Count > 0)
								{
									Model.Line matchedLine = mealLine.Mapper<Model.Line, Model.Line>();
									matchedLine.id_spfl = matchedItems.FirstOrDefault()?.id_spfl;
									matchedLine.taocan = JsonConvert.SerializeObject(matchedItems);
									matchedLines.Add(matchedLine);
								}
							}
							lines.AddRange(matchedLines);
						}
					}
					// printtype 2 skips all line filtering and prints every line as it stands.
					if (config.printtype != 2)
					{
						// Per-dish mode (printtype 3 with printflorsp 1) keeps only lines accepted
						// by IsDishToPrint. If none remain, the print stops with a failure on
						// scope.args.br.
						if (config.printtype == 3 && config.printflorsp == 1)
						{
							lines = lines.Where(IsDishToPrint).ToList();
							if (lines == null || lines.Count <= 0)
							{
								scope.args.br.Success = false;
								scope.args.br.Message.Add("该打印项按菜品打印没有符合的菜品");
								Log.Info("PrinterBLL.Print_CDXP 该打印项按菜品打印没有符合的菜品 printtype = 3");
								return scope.args.br;
							}
						}
						else
						{
							// Plain dish lines without a category get id_spfl from Tb_Shopsp
							// first, because IsLineToPrint filters on category.
							foreach (Model.Line dishLine in lines.Where((Model.Line a) => a.id_sp != "" && a.taocan == null && a.id_spfl == "").ToList())
							{
								Model.Tb_Shopsp dish = new Tb_ShopspBLL().GetItem(new { id = dishLine.id_sp });
								if (dish != null)
								{
									dishLine.id_spfl = dish.id_spfl;
								}
							}
							lines = lines.Where(IsLineToPrint).ToList();
							if (lines == null || lines.Count <= 0)
							{
								scope.args.br.Success = false;
								scope.args.br.Message.Add("此分类没有打印项");
								return scope.args.br;
							}
						}
						// When printerList_temp has entries, printtype 1 narrows the lines further
						// with IsCategoryLine. Lines matching IsDishPrintedLine are only written
						// to the log here.
						if (config.printtype == 1 && scope.printerList_temp.Count() > 0)
						{
							lines = lines.Where(scope.IsCategoryLine).ToList();
							List<Model.Line> dishPrintedLines = lines.Where(scope.IsDishPrintedLine).ToList();
							if (dishPrintedLines.Count() > 0)
							{
								foreach (Model.Line dishPrintedLine in dishPrintedLines)
								{
									Log.Info(dishPrintedLine.mc + " 设置了按菜品打印,按分类则不再打印");
								}
							}
						}
					}
					string printerName = config.printername;
					// A "_printName" entry in args.ht overrides the configured printer name.
					if (scope.args.ht.ContainsKey("_printName"))
					{
						printerName = scope.args.ht["_printName"].ToString();
					}
					// The template attributes are deserialized once and reused for every copy and
					// ticket. Writes into them below (row.blankNumber, component.value) therefore
					// carry over to later tickets.
					List<Model.Other.PrintTemplateOnlineAttr> templateAttrs = JsonConvert.DeserializeObject<List<Model.Other.PrintTemplateOnlineAttr>>(ts_Print_Template?.Attribute);
					Utility.IPrinter iPrinter = null;
					// print_count sets the number of copies. printtype 3 forces printstyle 1 by
					// writing it into config itself.
					for (int i = 0; i < config.print_count; i++)
					{
						if (config.printtype == 3)
						{
							config.printstyle = 1;
						}
						int printstyle = config.printstyle;
						int ticketCount = 1;
						// printstyle 1 prints one ticket per line; any other style prints a single
						// ticket with all lines. For example, 3 lines with print_count 2 under
						// style 1 produce 6 tickets.
						if (printstyle == 1)
						{
							ticketCount = lines.Count();
						}
						for (int j = 0; j < ticketCount; j++)
						{
							// A size of "58" selects 58 mm paper; any other value, including null,
							// selects 80 mm.
							PaperWidth pageWidth = config.size == "58" ? PaperWidth.Paper58 : PaperWidth.Paper80;
							// Each ticket gets its own printer object. An empty name or the
							// placeholder text selects the driverless printer; otherwise
							// PrinterFactory resolves the name.
							if (string.IsNullOrEmpty(printerName) || printerName == "请选择打印机")
							{
								iPrinter = new Utility.NoDriverPrint(pageWidth);
							}
							else
							{
								iPrinter = new Utility.PrinterFactory().GetPrinter(printerName, pageWidth, default(int?));
							}
							// A 58-size template uses base font 9 and big font 16. Every other
							// size uses base 11 and big 20.
							int baseFontSize = ((ts_Print_Template.Size != 58) ? ((ts_Print_Template.Size != 76) ? 11 : 11) : 9);
							int bigFontSize = ((ts_Print_Template.Size != 58) ? 20 : 16);
							List<Model.Line> ticketLines = new List<Model.Line>();
							if (printstyle == 1)
							{
								ticketLines.Add(lines[j]);
							}
							else
							{
								ticketLines = lines;
							}
							foreach (Model.Other.PrintTemplateOnlineAttr templateAttr in templateAttrs)
							{
								foreach (Model.Other.Row row in templateAttr.rows)
								{
									// Blank counts of 24 or more are scaled down: 48 becomes
									// 48/24+1 = 3. The loop then prints blankNumber-1 empty rows,
									// so 3 gives 2 rows and 0 or 1 gives none. The scaled value is
									// written back into the row.
									if (row.blankNumber >= 24)
									{
										row.blankNumber = row.blankNumber / 24 + 1;
									}
									for (int blankRow = 1; blankRow < row.blankNumber; blankRow++)
									{
										iPrinter.NewRow();
									}
									foreach (Model.Other.Component component in row.components)
									{
										// Each component ends its row by default. Components whose
										// placeholder holds pay_way_je, paihao, je_yh or sl_total,
										// and text that is not printed, leave the next component
										// on the same row.
										bool newRowAfter = true;
										string placeholder = string.IsNullOrEmpty(component.placeholder) ? "" : component.placeholder.ToString();
										if (placeholder.ToString().Contains("pay_way_je") || placeholder.ToString().Contains("paihao") || placeholder.ToString().Contains("je_yh"))
										{
											newRowAfter = false;
										}
										// Font size is the base plus the style's fontSize, except
										// that 4 maps to the big size and 6 to big+2. A missing
										// style counts as 1. On 80 mm, fontSize 2 gives 13 and
										// fontSize 4 gives 20. A non-numeric fontSize makes
										// int.Parse throw, which fails the whole print in the
										// outer catch.
										int textSize = baseFontSize;
										int fontSize = int.Parse(component.valueStyle?.fontSize ?? "1");
										textSize += fontSize;
										if (fontSize == 4)
										{
											textSize = bigFontSize;
										}
										else if (fontSize == 6)
										{
											textSize = bigFontSize + 2;
										}
										if (component.type == "text")
										{
											// A hidden text component prints nothing, but a hidden
											// flag_type component still starts a new row. The
											// continue skips the newRowAfter step.
											if (!component.isShow)
											{
												if (placeholder.ToString().Contains("flag_type"))
												{
													iPrinter.NewRow();
												}
												continue;
											}
											// "" or "left" aligns near, "center" centres, and any
											// other value aligns far, including a missing style,
											// since null matches none of the strings.
											StringAlignment align = (component.valueStyle?.align == "" || component.valueStyle?.align == "left") ? StringAlignment.Near : ((component.valueStyle?.align == "center") ? StringAlignment.Center : StringAlignment.Far);
											if (placeholder.Contains("ticket_name") && !string.IsNullOrEmpty(scope.args.title))
											{
												component.value = scope._title;
											}
											if (placeholder.Contains("sl_total"))
											{
												newRowAfter = false;
											}
											bool isPrint;
											// The template helper supplies the text and decides
											// isPrint. The label checks that follow replace the
											// text for order number, operator and open time, and
											// for takeout orders the table/number and whole-order
											// remark.
											var templateTextValue = scope.args.templateHelper.GetTemplateTextValue(scope._head, ticketLines, null, component, null, decimal.Zero, out isPrint, scope.args.isTest, 3, null);
											if (component.label == "单号" && scope.args.templateHelper.IsTakeoutPlatform(scope._head.bm_djlx_origin))
											{
												templateTextValue = "订单号:" + scope.vm?.extOrderNo;
											}
											if (component.label == "操作员")
											{
												templateTextValue = "操作员:" + LogonModel.user?.name;
											}
											if (component.label == "开单时间")
											{
												templateTextValue = "时间:" + scope._head.rq;
											}
											if (scope.args.templateHelper.IsTakeoutPlatform(scope._head.bm_djlx_origin))
											{
												if (component.label == "桌/牌号")
												{
													templateTextValue = "#" + scope.vm?.thirdSn + "  " + scope.args.templateHelper.GetTakeoutName(scope._head.bm_djlx_origin);
												}
												if (component.label == "整单备注")
												{
													Model.Td_Ls_Dd_Wm td_Ls_Dd_Wm = null;
													// The order's bz is parsed as takeout JSON. If it is
													// not valid JSON, the exception is swallowed and the
													// helper's text stays.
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
											if (isPrint)
											{
												float x_PrintStart = 0f;
												// flag_type text starts at the middle of the paper
												// width.
												if (placeholder.Contains("flag_type"))
												{
													x_PrintStart = 0.5f;
												}
												iPrinter.PrintText(templateTextValue, textSize, align, 1f, x_PrintStart, component.valueStyle?.fontWeight == "bold");
												if (placeholder.Contains("sl_total"))
												{
													newRowAfter = false;
												}
											}
											else
											{
												newRowAfter = false;
											}
										}
										else if (component.type == "gridShowChildren")
										{
											// The header row is laid out left to right from
											// percentage widths. Hidden columns are skipped but
											// still advance columnNo. With exactly three columns
											// and the third hidden, the second column takes the
											// third's width: widths 50/30/20 give a second column
											// of 0.5 starting at 0.5.
											int columnNo = 1;
											float headStart = 0f;
											Model.Other.Columnset[] columnSet = component.thead.tableRowSet.columnSet;
											foreach (Model.Other.Columnset headColumn in columnSet)
											{
												if (!headColumn.isShow)
												{
													columnNo++;
													continue;
												}
												int headSize = baseFontSize;
												int headFontSize = int.Parse(headColumn.valueStyle?.fontSize ?? "1");
												headSize += headFontSize;
												if (headFontSize == 4)
												{
													headSize = bigFontSize;
												}
												else if (headFontSize == 6)
												{
													headSize = bigFontSize + 2;
												}
												StringAlignment headAlign = (headColumn.valueStyle?.align == "" || headColumn.valueStyle?.align == "left") ? StringAlignment.Near : ((headColumn.valueStyle?.align == "center") ? StringAlignment.Center : StringAlignment.Far);
												float headWidth = float.Parse(headColumn.width) / 100f;
												if (columnNo == 2 && component.thead.tableRowSet.columnSet.Length == 3 && !component.thead.tableRowSet.columnSet[2].isShow)
												{
													headWidth += float.Parse(component.thead.tableRowSet.columnSet[2].width) / 100f;
												}
												iPrinter.PrintText(headColumn.value, headSize, headAlign, headWidth, headStart, headColumn.valueStyle?.fontWeight == "bold");
												headStart += headWidth;
												columnNo++;
											}
											iPrinter.NewRow();
											iPrinter.PrintLine(9);
											// Test mode prints the template's sample body rows at
											// fixed starts: column 1 at 0, near; column 2 at 0.6
											// and column 3 at 0.8, both far. Width scale is the
											// column width over the sum of all header widths.
											if (scope.args.isTest)
											{
												iPrinter.NewRow();
												Model.Other.Tablerowset1[] tableRowSet = component.tbody.tableRowSet;
												foreach (Model.Other.Tablerowset1 bodyRow in tableRowSet)
												{
													columnNo = 1;
													Model.Other.Columnset1[] columnSet2 = bodyRow.columnSet;
													foreach (Model.Other.Columnset1 bodyColumn in columnSet2)
													{
														if (bodyColumn.isShow)
														{
															int bodySize = baseFontSize;
															int bodyFontSize = int.Parse(bodyColumn.valueStyle?.fontSize ?? "1");
															bodySize += bodyFontSize;
															if (bodyFontSize == 4)
															{
																bodySize = bigFontSize;
															}
															else if (bodyFontSize == 6)
															{
																bodySize = bigFontSize + 2;
															}
															StringAlignment x_Align = (columnNo == 1) ? StringAlignment.Near : StringAlignment.Far;
															float bodyStart = (columnNo == 3) ? 0.8f : ((columnNo == 1) ? 0f : 0.6f);
															float totalWidthScale = 1f * (float.Parse(bodyColumn.width) / component.thead.tableRowSet.columnSet.Sum((Model.Other.Columnset a) => float.Parse(a.width)));
															iPrinter.PrintText(bodyColumn.value, bodySize, x_Align, totalWidthScale, bodyStart, bodyColumn.valueStyle?.fontWeight == "bold");
															columnNo++;
														}
													}
													iPrinter.NewRow();
												}
											}
											else
											{
												// Outside test mode, the columns labelled
												// flag_typetype and flag_typetaste only switch the
												// taste line and the remark line on or off. When a
												// column is absent, its line is shown.
												Model.Other.Columnset1 typeColumn = null;
												foreach (Model.Other.Tablerowset1 bodyRow in component.tbody.tableRowSet)
												{
													typeColumn = bodyRow.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typetype");
													if (typeColumn != null)
													{
														break;
													}
												}
												bool showTypeColumn = typeColumn == null || typeColumn.isShow;
												// Maps the name, quantity and amount columns by
												// their labels. If the same label appears in two
												// body rows, Dictionary.Add throws and the outer
												// catch fails the print.
												Dictionary<string, Model.Other.Columnset1> dictionary = new Dictionary<string, Model.Other.Columnset1>();
												foreach (Model.Other.Tablerowset1 bodyRow2 in component.tbody.tableRowSet)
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
												foreach (Model.Other.Tablerowset1 bodyRow3 in component.tbody.tableRowSet)
												{
													tasteColumn = bodyRow3.columnSet.FirstOrDefault((Model.Other.Columnset1 c) => c.label == "flag_typetaste");
													if (tasteColumn != null)
													{
														break;
													}
												}
												bool showTasteColumn = tasteColumn == null || tasteColumn.isShow;
												Model.Other.Tablerowset1 firstRow = component.tbody.tableRowSet.FirstOrDefault();
												Model.Other.Columnset1 firstColumn = firstRow?.columnSet.FirstOrDefault();
												// Item rows use the font of the first body row's
												// first column. Note rows use the last body row's
												// first column, where only size 4 maps to the big
												// font, so 6 gives base+6.
												int lineSize = baseFontSize;
												int firstSize = int.Parse(firstColumn?.valueStyle?.fontSize ?? "1");
												lineSize += firstSize;
												if (firstSize == 4)
												{
													lineSize = bigFontSize;
												}
												else if (firstSize == 6)
												{
													lineSize = bigFontSize + 2;
												}
												Model.Other.Tablerowset1 lastRow = component.tbody.tableRowSet.LastOrDefault();
												Model.Other.Columnset1 lastColumn = lastRow?.columnSet.FirstOrDefault();
												int noteSize = baseFontSize;
												int lastSize = int.Parse(lastColumn?.valueStyle?.fontSize ?? "1");
												noteSize += lastSize;
												if (lastSize == 4)
												{
													noteSize = bigFontSize;
												}
												// These settings carry over between columns and
												// lines. A column missing from the dictionary reuses
												// the previous column's values, except that a
												// missing quantity column resets showColumn to true.
												bool showColumn = true;
												bool bold = true;
												float lineStart = 0f;
												float lineWidth = 0f;
												StringAlignment lineAlign = StringAlignment.Near;
												foreach (Model.Line ticketLine in ticketLines)
												{
													lineStart = 0f;
													// A line without a name prints its remark as the
													// name. Clearing bz keeps the remark from being
													// printed again below.
													if (string.IsNullOrEmpty(ticketLine.mc))
													{
														ticketLine.mc = ticketLine.bz;
														ticketLine.bz = null;
													}
													// Zero-quantity lines print no name/quantity/amount
													// row, but their meal items, tastes and remark still
													// print.
													if (ticketLine.sl != decimal.Zero)
													{
														if (dictionary.ContainsKey("品名"))
														{
															showColumn = dictionary["品名"].isShow;
															bold = (dictionary["品名"].valueStyle?.fontWeight == "bold");
															lineAlign = (dictionary["品名"].valueStyle.align == "" || dictionary["品名"].valueStyle.align == "left") ? StringAlignment.Near : ((dictionary["品名"].valueStyle.align == "center") ? StringAlignment.Center : StringAlignment.Far);
															lineWidth = float.Parse(dictionary["品名"].width) / 100f;
														}
														iPrinter.NewRow();
														if (showColumn)
														{
															// flag_zddj 1 marks the dish name with a 【等】 prefix.
															iPrinter.PrintText((ticketLine.flag_zddj == 1) ? ("【等】" + ticketLine.mc) : ticketLine.mc, lineSize, lineAlign, lineWidth, lineStart, bold);
															lineStart += lineWidth;
														}
														if (dictionary.ContainsKey("数量"))
														{
															showColumn = dictionary["数量"].isShow;
															bold = (dictionary["数量"].valueStyle?.fontWeight == "bold");
															lineAlign = (dictionary["数量"].valueStyle.align == "" || dictionary["数量"].valueStyle.align == "left") ? StringAlignment.Near : ((dictionary["数量"].valueStyle.align == "center") ? StringAlignment.Center : StringAlignment.Far);
															lineWidth = float.Parse(dictionary["数量"].width) / 100f;
															// When all three columns exist and the amount column
															// is hidden, the quantity column absorbs its width.
															if (dictionary.ContainsKey("金额") && !dictionary["金额"].isShow && dictionary.Count == 3)
															{
																lineWidth += float.Parse(dictionary["金额"].width) / 100f;
															}
														}
														else
														{
															showColumn = true;
														}
														if (showColumn)
														{
															var quantity = DecimalExtension.Digit((ticketLine.sl_tuicai > decimal.Zero && ticketLine.sl == decimal.Zero) ? -ticketLine.sl_tuicai : ticketLine.sl, scope.args.templateHelper.sl_digit);
															string separator = "/";
															string spec;
															// Quantity is printed as "qty/spec", with the spec
															// cut to its first two characters: quantity 2 with
															// spec "大份装" gives "2/大份".
															if (!(ticketLine.gg?.Length > 2))
															{
																spec = ticketLine.gg ?? "";
															}
															else
															{
																spec = ticketLine.gg?.Substring(0, 2);
															}
															iPrinter.PrintText(quantity + separator + spec, lineSize, lineAlign, lineWidth, lineStart, bold);
															lineStart += lineWidth;
														}
														if (dictionary.ContainsKey("金额"))
														{
															showColumn = dictionary["金额"].isShow;
															bold = (dictionary["金额"].valueStyle?.fontWeight == "bold");
															lineAlign = (dictionary["金额"].valueStyle.align == "" || dictionary["金额"].valueStyle.align == "left") ? StringAlignment.Near : ((dictionary["金额"].valueStyle.align == "center") ? StringAlignment.Center : StringAlignment.Far);
															lineWidth = float.Parse(dictionary["金额"].width) / 100f;
														}
														if (showColumn)
														{
															iPrinter.PrintText(string.Format("{0}", DecimalExtension.Digit(ticketLine.je_ys, scope.args.templateHelper.je_digit)), lineSize, lineAlign, lineWidth, lineStart, bold);
															lineStart += lineWidth;
														}
													}
													// Each meal item goes on its own row as "name*qty",
													// followed by "," and its tastes joined with ";".
													// Taste type "2" gets the prefix 不 and type "3" gets
													// ￥. Quantity 1 of 可乐 with a type-2 taste 冰 gives
													// roughly "可乐*1,不冰".
													List<Model.MealItem> mealItems = JsonConvert.DeserializeObject<List<Model.MealItem>>(ticketLine.taocan ?? "");
													if (mealItems != null)
													{
														foreach (Model.MealItem mealItem in mealItems)
														{
															iPrinter.NewRow();
															var textStr = string.Empty;
															if (mealItem.taste != null && mealItem.taste.kw != null)
															{
																textStr = string.Join(";", mealItem.taste?.kw?.Select(delegate(Model.Taste t)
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
															iPrinter.PrintText(string.Format("{0}*{1}{2}{3}", mealItem.name, DecimalExtension.Digit(mealItem.sl, scope.args.templateHelper.sl_digit), (!string.IsNullOrEmpty(textStr)) ? "," : "", textStr), lineSize, StringAlignment.Near, 1f, 0f, bold);
														}
													}
													// Missing taste lists are treated as empty. kw texts
													// come first, then jl entries as "text*qty", all
													// joined by a full-width semicolon whose leading
													// copy is removed at 589. For example, kw 辣 and jl 蛋
													// ×2 give "辣；蛋*2".
													Model.Tastes tastes = JsonConvert.DeserializeObject<Model.Tastes>(ticketLine.taste);
													StringBuilder tastesText = new StringBuilder();
													StringBuilder remarkText = new StringBuilder();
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
														tastesText.Append("；");
														tastesText.Append(kw.text);
													}
													foreach (Model.Taste jl in tastes.jl)
													{
														tastesText.Append("；");
														tastesText.Append(jl.text);
														tastesText.Append("*");
														tastesText.Append(DecimalExtension.Digit(jl.sl, 0));
													}
													remarkText.Append(ticketLine.bz);
													if (tastesText.Length > 0)
													{
														tastesText.Remove(0, 1);
													}
													// Tastes and the remark each get their own bracketed
													// row at the note font size, each switched by its
													// label column.
													if (showTypeColumn && !string.IsNullOrEmpty(tastesText.ToString()))
													{
														iPrinter.NewRow();
														iPrinter.PrintText("【" + tastesText.ToString() + "】", noteSize, StringAlignment.Near, 1f, 0f, typeColumn?.valueStyle?.fontWeight == "bold");
													}
													if (showTasteColumn && !string.IsNullOrEmpty(remarkText.ToString()))
													{
														iPrinter.NewRow();
														iPrinter.PrintText("【" + remarkText.ToString() + "】", noteSize, StringAlignment.Near, 1f, 0f, tasteColumn?.valueStyle?.fontWeight == "bold");
													}
												}
											}
										}
										else if (component.type == "logo")
										{
											// A logo's placeholder is opened as a URL through
											// NewWebClient(3000) and printed at the image's own
											// pixel size. Any download or decode failure is
											// ignored, so the ticket still prints without the
											// logo.
											if (!component.isShow || string.IsNullOrEmpty(component.placeholder))
											{
												continue;
											}
											StringAlignment logoAlign = (component.valueStyle?.align == "" || component.valueStyle?.align == "left") ? StringAlignment.Near : ((component.valueStyle?.align == "center") ? StringAlignment.Center : StringAlignment.Far);
											try
											{
												NewWebClient newWebClient = new NewWebClient(3000);
												Image image = Image.FromStream(newWebClient.OpenRead(component.placeholder));
												int width = image.Width;
												int height = image.Height;
												iPrinter.NewRow();
												iPrinter.PrintImage(image, logoAlign, width, height);
											}
											catch (Exception)
											{
											}
										}
										if (newRowAfter)
										{
											iPrinter.NewRow();
										}
									}
									// showLine draws a separator under the row and starts a fresh
									// row.
									if (row.showLine)
									{
										iPrinter.PrintLine(9);
										iPrinter.NewRow();
									}
								}
							}
							// Finish is called once per ticket, on the printer object created for
							// that ticket.
							iPrinter.Finish();
						}
						// The shared result is marked successful after each copy, while the local
						// baseResult is what gets returned.
						scope.args.br.Success = true;
					}
				}
				catch (Exception ex)
				{
					// Any exception, such as from parsing, template data or the printer, ends all
					// remaining copies. Its message goes into the returned result, and it is
					// logged.
					baseResult.Success = false;
					baseResult.Message.Add(ex.Message);
					Log.Error(ex);
				}
				return baseResult;
			}
		}
    }
}
