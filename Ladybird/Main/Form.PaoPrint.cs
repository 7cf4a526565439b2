/*
 * Lays out billing statements or receipts, chosen by radioButtonPrintSeikyuu, on an IReport for
 * users listed in dataGridViewPrintList. As it writes, it fills a Print.DS_Riyouryou dataset with
 * the same header and line values. PrintPao picks the grid rows to print, fetches each user's
 * patient, detail and detail_item tables through DataAccess, and writes a header block followed by
 * one detail line per service heading, item and optional subtotal. Every detail line first passes
 * through Rpr_kaipage, which shares the line cursor mo, the detail start sort and the page number
 * with PrintPao by reference, and closes and opens pages when the detail area fills. Each printed
 * user gets its own PageStart and PageEnd, and one Output call after the loop emits all pages
 * together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;

using GarleLix;

using Pao.Reports;

using Microsoft.Win32;


namespace Ladybird.Main {
	public partial class Form : System.Windows.Forms.Form {
		/// <summary>
		/// Prints or previews one report run. An empty csidArg lets the grid selection, or lst when
		/// it is given, decide the users. A non-empty csidArg together with seinoArg picks the
		/// single grid row holding that csid and seino pair. With preview set and neither csidArg
		/// nor lst given, only the first selected row is used.
		/// </summary>
		private void PrintPao(dPrint print, string csidArg, string seinoArg, Boolean preview, SelectedRiyousyaList lst, int hikae) {
			// The selected year and month as a yyyyMM string, passed to DataAccess for every
			// user's data fetch.
			string strYYMM = this.jpGGYYMMControl1.GetValue("yyyyMM");
			string csid = "";
			string seino = "";
            // Grid index of the row already taken, or -1 until one is taken. The filters at the
            // top of the loop break out once it is set, so the single-user and preview modes stop
            // after one user.
            int index = -1;
			Ladybird.Config.ConfigData config = this.workingConfigData_;

            IReport cr = null;
            // printMode_, not the preview argument, chooses between the print and preview report objects.
            // The preview argument only narrows which rows are taken.
            if (this.printMode_ == 0)
            {
                cr = Pao.Reports.ReportCreator.GetReport();
            }
            else
            {
                cr = Pao.Reports.ReportCreator.GetPreview();
            }

            // Report margins come from the settings, cast to int; they are applied after all pages
            // are written, just before Output.
            int Seikyuusaki_X = (int)config.SEIKYUUSAKI_X;
            int Seikyuusaki_Y = (int)config.SEIKYUUSAKI_Y;
            int hi;
			int page;
			int mo;
			int sort;
			string rei1;
			string rei2;
			DataSet ds;

			Print.DS_Riyouryou rep;
			Print.DS_Riyouryou.DT_MainRow mainRow;
			Print.DS_Riyouryou.DT_DetailRow detailRow;

			string strPostMark;

			List<string> aJigyoko = null;
			string strJigyoName;
			string strPrintRiyoubi;
			SortedList<string, string> aRiyouCalendar;

			string strStartYM, strEndYM;
			int i;
			string strDi;

			string strSakuT;

			int iD;
			string strD;
			int iD1;
			string strD1;
            Print.DS_Riyouryou.DT_DetailRow detailRow1;

			string strKikan;
			string strTaniTanka;
			string strEnvName;
			string strEnvNo;
			string strEnvNoPrev;
			string strSeinoPrev;
			string strRiyouMonth = null;
			DateTime sDt;
			DateTime eDt;
			string strRowStartYM;
			string strRowEndYM;
			SortedList<string, string> aRiyouCalendar1;
			int counter;
			string strSeino;

			DateTime s1Dt;
			DateTime e1Dt;
			string strRowRiyoubi;

			int iD3;
			string strD3;
			int iD2;
			string strD2;

			Print.DS_Riyouryou.DT_DetailRow detailRow2;

			// Each pass handles one grid row in this order: selection filter, template load and
			// page start, user filter, data fetch, header, detail lines, page end.
			foreach (DataGridViewRow row in this.dataGridViewPrintList.Rows) {
				//条件に未合致の場合はスキップ
				if (csidArg == "") {
					// With no user list, only rows selected in the grid count. In preview mode the
					// first selected row is remembered in index, and the next selected row breaks
					// the loop, so a preview shows one user.
					if (lst == null) {
						if (!row.Selected) {
							continue;
						} else {
                            if (preview) {
                                if (index >= 0)
                                {
                                    break;
                                }
                                else
                                {
                                    index = row.Index;
                                }
                            }
						}
					}
				} else {
                    // In single-user mode index is set only when the matching row is reached
                    // further down, so the loop ends on the row after the match.
                    if (index >= 0)
                    {
                        break;
                    }
				}

				// Processes pending window messages so the form stays responsive between users
				// during a long run.
				System.Windows.Forms.Application.DoEvents();

				//テンプレートロード
				if (this.radioButtonPrintSeikyuu.Checked) {
					if (config.SEIKYUU_PRINT_SHADE == "1") {
                        cr.LoadDefFile(this.strCurDir + "\\Report\\Rep_risei.prepd");
					} else {
                        cr.LoadDefFile(this.strCurDir + "\\Report\\Rep_risei3.prepd");
					}
				} else {
					if (config.RYOUSYUU_PRINT_SHADE == "1") {
                        cr.LoadDefFile(this.strCurDir + "\\Report\\Rep_risei.prepd");
					} else {
                        cr.LoadDefFile(this.strCurDir + "\\Report\\Rep_risei3.prepd");
					}
				}
				cr.PageStart();

				// The first page is set up the same way Rpr_kaipage sets up every later page:
				// Pao_font with the page number, then the four frame items written for indices 1
				// to 13.
				this.Pao_font(cr, config, 1);
				for (hi = 1; hi <= 13; hi++) {
                    cr.Write("枠白", hi);
                    cr.Write("枠白2", hi);
                    cr.Write("枠青", hi);
                    cr.Write("枠青2", hi);
                }

				//初期値設定
				page = 1;						//ページ
				// mo is the last detail line used and sort is the line just above the detail area.
				// Rpr_kaipage increments mo before each write, so the first detail line of a page
				// is 11.
				mo = 10;						//明細ページ内行
				sort = 10;
				// rei1 and rei2 are scratch strings. rei1 first holds the issue-date text and
				// later each heading's service text. rei2 holds the use-day list built from all
				// detail rows.
				rei1 = "";
				rei2 = "";

				//対象ユーザの内部IDを取得
				csid = row.Cells["csid"].Value.ToString();
				// csid and seino identify the user. They drive the filters below, the data fetch,
				// and the KEY column of every dataset row.
				seino = row.Cells["seino"].Value.ToString();

				if (csidArg != "") {
					//ユーザが異なる場合スキップ
					if (csidArg != csid || seinoArg != seino) {
						continue;
					} else {
						// The requested pair was found; index now makes the top of the loop break
						// on the next row.
						index = row.Index;
					}
				} else {
					//対象ユーザのみの場合
					if (lst != null) {
						// With a user list, grid selection is ignored and only rows whose pair
						// lst.Find reports are printed.
						if (!lst.Find(csid, seino)) {
							continue;
						}
					}
				}

				//対象データ取得
				ds = null;
				try {
					// isUseSeikyuuData picks the billing or the receipt data source. The two
					// sources name the service-code column differently (service_id versus
					// service_type), and the detail loop below reads whichever applies.
					if (this.isUseSeikyuuData()) {
						ds = DataAccess.GetSeikyuuData(strYYMM, csid, seino, this.workingEnvList_);
					} else {
						ds = DataAccess.GetRyousyuuData(strYYMM, csid, seino, this.workingEnvList_);
					}
				} catch (Exception ex) {
					// A fetch failure shows the error and returns before cr.Output, so pages
					// already laid out for earlier users in this run are not output.
					System.Windows.Forms.MessageBox.Show("印刷データ取得中にエラーが発生しました" + Environment.NewLine +
					                                     Environment.NewLine + "[エラー詳細]" + Environment.NewLine + ex.Message,
					                                     "データベースエラー", System.Windows.Forms.MessageBoxButtons.OK,
					                                     System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				// Users with no patient row or no detail rows get no content. The header below
				// reads Rows[0] of both tables, and this check keeps those reads in range.
				if (ds.Tables["patient"].Rows.Count > 0 && ds.Tables["detail"].Rows.Count > 0) {
					System.Windows.Forms.Application.DoEvents();

					// A fresh dataset is made for each user. The main row and every detail row
					// carry KEY = csid + seino, which ties the lines to their header.
					rep = new Print.DS_Riyouryou();
					detailRow = null;

					mainRow = rep.DT_Main.NewDT_MainRow();
					mainRow.KEY = csid + seino;

					// Each header field is written twice: once under its plain name and once under
					// the same name ending in 2, which is the second copy on the template. Where a
					// _COPY or _CP setting exists, it gives that second copy its own text.
					mainRow.利用者名 = row.Cells["name"].Value.ToString();
					//帳票によるデータ印刷設定
					if (this.radioButtonPrintSeikyuu.Checked) {
						//請求書データの場合
						mainRow.請求年月 = GarleLix.Utility.ConvertJpDateTime3(this.jpGGYYMMControl1.GetDateTime) + config.SEIKYUU_SEIKYUU_NENGETSU_COMMENT;
						// The month text is the month selected in jpGGYYMMControl1, converted by
						// ConvertJpDateTime3, followed by the configured suffix comment.
						cr.Write("請求年月", GarleLix.Utility.ConvertJpDateTime3(this.jpGGYYMMControl1.GetDateTime) + config.SEIKYUU_SEIKYUU_NENGETSU_COMMENT);
						cr.Write("請求年月2", GarleLix.Utility.ConvertJpDateTime3(this.jpGGYYMMControl1.GetDateTime) + config.SEIKYUU_SEIKYUU_NENGETSU_COMMENT);
						cr.Write("案内文", config.SEIKYUU_SEIKYUU_COMMENT);
						cr.Write("案内文2", config.SEIKYUU_SEIKYUU_COMMENT);

						mainRow.請求先氏名 = ds.Tables["patient"].Rows[0]["name"].ToString();
						cr.Write("請求先氏名", ds.Tables["patient"].Rows[0]["name"].ToString() + "　様");
						cr.Write("請求先氏名2", ds.Tables["patient"].Rows[0]["name"].ToString() + "　様");

						//郵便記号
						strPostMark = "";
						// The 〒 mark is added only when the postmark setting is "1" and the
						// patient has a postal code. The code and the address themselves appear
						// only when the address setting is "1".
						if (config.SEIKYUU_POSTMARK == "1") {
							if (ds.Tables["patient"].Rows[0]["post"].ToString() == "") {
								strPostMark = "";
							} else {
								strPostMark = "〒";
							}
						}
						mainRow.請求先郵便番号 = strPostMark + (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["post"].ToString() : "");
						cr.Write("請求先郵便番号", strPostMark + (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["post"].ToString() : ""));
						cr.Write("請求先郵便番号2", strPostMark + (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["post"].ToString() : ""));

						mainRow.請求先住所 = (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["address"].ToString() : "");
						cr.Write("請求先住所", (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["address"].ToString() : ""));
						cr.Write("請求先住所2", (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["address"].ToString() : ""));

						//請求先フラグ 2.1.2 2009.10.1
						if (config.SEIKYUUSAKI_DIV == "2" && ds.Tables["patient"].Rows[0]["fname"].ToString().Length > 0) {
							//請求先
							mainRow.請求先氏名 = ds.Tables["patient"].Rows[0]["fname"].ToString();
							// When SEIKYUUSAKI_DIV is "2" and the patient has an fname, the fname,
							// fpost and faddress columns replace the name, postal code and address
							// written above. The same postmark and address rules apply to the
							// replacements.
							cr.Write("請求先氏名", ds.Tables["patient"].Rows[0]["fname"].ToString() + "　様");
							cr.Write("請求先氏名2", ds.Tables["patient"].Rows[0]["fname"].ToString() + "　様");

							//郵便記号
							strPostMark = "";
							if (config.SEIKYUU_POSTMARK == "1") {
								if (ds.Tables["patient"].Rows[0]["fpost"].ToString() == "") {
									strPostMark = "";
								} else {
									strPostMark = "〒";
								}
							}
							mainRow.請求先郵便番号 = strPostMark + (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["fpost"].ToString() : "");
							cr.Write("請求先郵便番号", strPostMark + (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["fpost"].ToString() : ""));
							cr.Write("請求先郵便番号2", strPostMark + (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["fpost"].ToString() : ""));

							mainRow.請求先住所 = (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["faddress"].ToString() : "");
							cr.Write("請求先住所", (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["faddress"].ToString() : ""));
							cr.Write("請求先住所2", (config.SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["faddress"].ToString() : ""));
						}
					} else {
						//領収書データの場合
						mainRow.請求年月 = GarleLix.Utility.ConvertJpDateTime3(this.jpGGYYMMControl1.GetDateTime) + config.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT;
						// Receipts repeat the billing header steps using the RYOUSYUU_ settings.
						cr.Write("請求年月", GarleLix.Utility.ConvertJpDateTime3(this.jpGGYYMMControl1.GetDateTime) + config.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT);
						cr.Write("請求年月2", GarleLix.Utility.ConvertJpDateTime3(this.jpGGYYMMControl1.GetDateTime) + config.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT);
						cr.Write("案内文", config.RYOUSYUU_SEIKYUU_COMMENT);
						cr.Write("案内文2", config.RYOUSYUU_SEIKYUU_COMMENT);

						mainRow.請求先氏名 = ds.Tables["patient"].Rows[0]["name"].ToString();
						cr.Write("請求先氏名", ds.Tables["patient"].Rows[0]["name"].ToString() + "　様");
						cr.Write("請求先氏名2", ds.Tables["patient"].Rows[0]["name"].ToString() + "　様");

						//郵便記号
						strPostMark = "";
						if (config.RYOUSYUU_SEIKYUU_POSTMARK == "1") {
							if (ds.Tables["patient"].Rows[0]["post"].ToString() == "") {
								strPostMark = "";
							} else {
								strPostMark = "〒";
							}
						}
						mainRow.請求先郵便番号 = strPostMark + (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["post"].ToString() : "");
						cr.Write("請求先郵便番号", strPostMark + (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["post"].ToString() : ""));
						cr.Write("請求先郵便番号2", strPostMark + (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["post"].ToString() : ""));

						mainRow.請求先住所 = (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["address"].ToString() : "");
						cr.Write("請求先住所", (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["address"].ToString() : ""));
						cr.Write("請求先住所2", (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["address"].ToString() : ""));

						//請求先フラグ 2.1.2 2009.10.1
						if (config.SEIKYUUSAKI_DIV == "2" && ds.Tables["patient"].Rows[0]["fname"].ToString().Length > 0) {
							//請求先
							mainRow.請求先氏名 = ds.Tables["patient"].Rows[0]["fname"].ToString();
							// The payer override is still controlled by SEIKYUUSAKI_DIV, a setting
							// shared by both report types.
							cr.Write("請求先氏名", ds.Tables["patient"].Rows[0]["fname"].ToString() + "　様");
							cr.Write("請求先氏名2", ds.Tables["patient"].Rows[0]["fname"].ToString() + "　様");

							//郵便記号
							strPostMark = "";
							if (config.RYOUSYUU_SEIKYUU_POSTMARK == "1") {
								if (ds.Tables["patient"].Rows[0]["fpost"].ToString() == "") {
									strPostMark = "";
								} else {
									strPostMark = "〒";
								}
							}
							mainRow.請求先郵便番号 = strPostMark + (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["fpost"].ToString() : "");
							cr.Write("請求先郵便番号", strPostMark + (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["fpost"].ToString() : ""));
							cr.Write("請求先郵便番号2", strPostMark + (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["fpost"].ToString() : ""));

							mainRow.請求先住所 = (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["faddress"].ToString() : "");
							cr.Write("請求先住所", (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["faddress"].ToString() : ""));
							cr.Write("請求先住所2", (config.RYOUSYUU_SEIKYUU_ADR == "1" ? ds.Tables["patient"].Rows[0]["faddress"].ToString() : ""));
						}
					}

					mainRow.請求期間 = row.Cells["kikan"].Value.ToString();
					// The period text is copied from the grid's kikan cell without conversion.
					cr.Write("請求期間", row.Cells["kikan"].Value.ToString());
					cr.Write("請求期間2", row.Cells["kikan"].Value.ToString());

                    // When the blank-date box is checked, a spaced year, month and day template is
                    // printed so the date can be filled in by hand. Otherwise the date from
                    // jpGGYYMMDDControl1 is converted with ConvertJpDateTime2. rei1 keeps this
                    // text until the title block prefixes it with the issue-date title.
                    if (this.checkBoxEmptyDate.Checked == true)
                    {
                        // 年月日空欄チェック時
                        mainRow.発行年月日 = "        年     月     日";
                        rei1 = "        年     月     日";
                    } else {
                        mainRow.発行年月日 = GarleLix.Utility.ConvertJpDateTime2(this.jpGGYYMMDDControl1.GetDateTime);
                        rei1 = GarleLix.Utility.ConvertJpDateTime2(this.jpGGYYMMDDControl1.GetDateTime);
                    }

					if (config.SEIKYUUMOTO_USE_FN == "1") {
						mainRow.請求元事業所名1 = ds.Tables["detail"].Rows[0]["seikyuumoto1"].ToString();
						cr.Write("請求元事業所名1", ds.Tables["detail"].Rows[0]["seikyuumoto1"].ToString());
						cr.Write("請求元事業所名12", ds.Tables["detail"].Rows[0]["seikyuumoto1"].ToString());
						mainRow.請求元事業所名2 = ds.Tables["detail"].Rows[0]["seikyuumoto2"].ToString();
						cr.Write("請求元事業所名2", ds.Tables["detail"].Rows[0]["seikyuumoto2"].ToString());
						cr.Write("請求元事業所名22", ds.Tables["detail"].Rows[0]["seikyuumoto2"].ToString());
						mainRow.請求元事業所名3 = ds.Tables["detail"].Rows[0]["seikyuumoto3"].ToString();
						cr.Write("請求元事業所名3", ds.Tables["detail"].Rows[0]["seikyuumoto3"].ToString());
						cr.Write("請求元事業所名32", ds.Tables["detail"].Rows[0]["seikyuumoto3"].ToString());
						mainRow.請求元事業所名4 = ds.Tables["detail"].Rows[0]["seikyuumoto4"].ToString();
						cr.Write("請求元事業所名4", ds.Tables["detail"].Rows[0]["seikyuumoto4"].ToString());
						cr.Write("請求元事業所名42", ds.Tables["detail"].Rows[0]["seikyuumoto4"].ToString());
                        mainRow.請求元事業所名5 = "";
                        cr.Write("請求元事業所名5", "");
                        cr.Write("請求元事業所名52", "");
					} else {
						mainRow.請求元事業所名1 = config.SEIKYUUMOTO1;
						cr.Write("請求元事業所名1", config.SEIKYUUMOTO1);
						cr.Write("請求元事業所名12", config.SEIKYUUMOTO1);
						mainRow.請求元事業所名2 = config.SEIKYUUMOTO2;
						cr.Write("請求元事業所名2", config.SEIKYUUMOTO2);
						cr.Write("請求元事業所名22", config.SEIKYUUMOTO2);
						mainRow.請求元事業所名3 = config.SEIKYUUMOTO3;
						cr.Write("請求元事業所名3", config.SEIKYUUMOTO3);
						cr.Write("請求元事業所名32", config.SEIKYUUMOTO3);
						mainRow.請求元事業所名4 = config.SEIKYUUMOTO4;
						cr.Write("請求元事業所名4", config.SEIKYUUMOTO4);
						cr.Write("請求元事業所名42", config.SEIKYUUMOTO4);
						mainRow.請求元事業所名5 = config.SEIKYUUMOTO5;
						cr.Write("請求元事業所名5", config.SEIKYUUMOTO5);
						cr.Write("請求元事業所名52", config.SEIKYUUMOTO5);
					}

					// Both amounts are parsed from grid cells with decimal.Parse, so those cells
					// must hold numbers. The "#,##0" format groups thousands and shows no
					// decimals; for example, 1234567 prints as 1,234,567.
					mainRow.合計金額 = decimal.Parse(row.Cells["sougoukei"].Value.ToString());
					cr.Write("請求金額", decimal.Parse(row.Cells["sougoukei"].Value.ToString()).ToString("#,##0"));
					cr.Write("請求金額2", decimal.Parse(row.Cells["sougoukei"].Value.ToString()).ToString("#,##0"));

					mainRow.医療費控除額 = decimal.Parse(row.Cells["iryoukoujo"].Value.ToString());
					cr.Write("医療費控除", decimal.Parse(row.Cells["iryoukoujo"].Value.ToString()).ToString("#,##0"));
					cr.Write("医療費控除2", decimal.Parse(row.Cells["iryoukoujo"].Value.ToString()).ToString("#,##0"));

					mainRow.居宅介護支援事業所名 = "";
					strJigyoName = "";
					// Collects each distinct jigyoname once, in first-seen order, joined by ", ".
					// Detail rows named A, B, A give "A, B". aJigyoko holds the names already
					// added.
					aJigyoko = new System.Collections.Generic.List<string>();
					foreach (DataRow rr in ds.Tables["detail"].Rows) {
						if (!aJigyoko.Contains(rr["jigyoname"].ToString())) {
							if (mainRow.居宅介護支援事業所名 != "") {
								mainRow.居宅介護支援事業所名 += ", ";
								strJigyoName += ", ";
							}
                            mainRow.居宅介護支援事業所名 += rr["jigyoname"].ToString();
							strJigyoName += rr["jigyoname"].ToString();
							aJigyoko.Add(rr["jigyoname"].ToString());
						}
					}
					cr.Write("居宅介護支援事業所名", strJigyoName);
					cr.Write("居宅介護支援事業所名2", strJigyoName);

                    //ご利用日の印字初期化
                    cr.Write("利用日T", "");
                    // The use-day label and text are cleared first. The branch further down fills
                    // them either with the day list or with the configured note.
                    cr.Write("利用日T2", "");
				    mainRow.利用日 = "";
					cr.Write("利用日", "");
					cr.Write("利用日2", "");

                    //ご利用日 (Start)
                    rei2 = "";
					if (this.radioButtonPrintSeikyuu.Checked) {
						// Whether the use-day list is printed is a per-report-type setting. When
						// it is not "1", the BIKOU note takes its place.
						strPrintRiyoubi = config.SEIKYUU_PRINT_RIYOUBI;
					} else {
						strPrintRiyoubi = config.RYOUSYUU_PRINT_RIYOUBI;
					}
					// Maps a key made of a six-character month and a two-digit day to the day
					// number. SortedList orders the keys ordinally, which for these fixed-width
					// digits is date order. The ContainsKey checks drop days that several detail
					// rows share.
					aRiyouCalendar = new SortedList<string, string>();

					foreach (DataRow rr1 in ds.Tables["detail"].Rows) {
						// Only rows with both a start and an end date contribute. The first six
						// characters of each date are taken as its month.
						if (rr1["sriyoudate"].ToString() != "" && rr1["eriyoudate"].ToString() != "") {
							strStartYM = rr1["sriyoudate"].ToString().Substring(0, 6);
							strEndYM = rr1["eriyoudate"].ToString().Substring(0, 6);
							// riyouzen holds day flags for the start month and is read only when
							// the row spans two months. riyou holds day flags for the end month.
							// Each flag string is read at positions 0 to 30, so it must be at
							// least 31 characters long; "1" at position i-1 marks day i.
							if (strStartYM != strEndYM && rr1["riyouzen"].ToString() != "") {
                                for (i = 1; i <= 31; i++)
                                {
                                    if (rr1["riyouzen"].ToString().Substring(i - 1, 1) == "1")
                                    {
                                        // The key is the month prefix plus the day padded to two
                                        // digits; day 5 gives the prefix followed by "05", with
                                        // the value "5".
                                        strDi = strStartYM + String.Format("{0:00}", i);
                                        if (!aRiyouCalendar.ContainsKey(strDi))
                                        {
                                            aRiyouCalendar.Add(strDi, i.ToString());
                                        }
                                    }
                                }
							}
							if (rr1["riyou"].ToString() != "") {
                                for (i = 1; i <= 31; i++)
                                {
                                    if (rr1["riyou"].ToString().Substring(i - 1, 1) == "1")
                                    {
                                        strDi = strEndYM + String.Format("{0:00}", i);
                                        if (!aRiyouCalendar.ContainsKey(strDi))
                                        {
                                            aRiyouCalendar.Add(strDi, i.ToString());
                                        }
                                    }
                                }
							}
						}
					}
                    //サービス提供集約縮小回避特別措置対応
                    string strPrevDate = "";
					// Builds the printed list. The month number and "/" precede the first day and
					// every day that starts a new month, and days are separated by commas. Days 30
					// and 31 of month 1 plus days 1 and 5 of month 2 give "1/30,31,2/1,5".
					foreach (string rr2 in aRiyouCalendar.Keys) {
						if (strPrevDate == "") {
                            // Characters 4 and 5 of the key are the month. int.Parse drops the
                            // leading zero, so "01" prints as 1.
                            rei2 = rei2 + (int.Parse(rr2.Substring(4, 2))).ToString() + "/";
						} else {
							rei2 = rei2 + ",";
                            if (strPrevDate.Substring(0, 6) != (rr2.Substring(0, 6)))
                            {
                                rei2 = rei2 + (int.Parse(rr2.Substring(4, 2))).ToString() + "/";
							}
						}
						rei2 += aRiyouCalendar[rr2];
                        strPrevDate = rr2;
					}
					if (strPrintRiyoubi == "1") {
						mainRow.利用日 = rei2;
                        cr.Write("利用日T", "ご利用日：");
                        cr.Write("利用日T2", "ご利用日：");
						cr.Write("利用日", rei2);
						cr.Write("利用日2", rei2);
					} else {
						if (this.radioButtonPrintSeikyuu.Checked) {
							cr.Write("利用日T", "");
							cr.Write("利用日T2", "");
                            mainRow.利用日 = config.SEIKYUU_BIKOU;
							cr.Write("利用日", config.SEIKYUU_BIKOU);
							cr.Write("利用日2", config.SEIKYUU_BIKOU);
						} else {
							cr.Write("利用日T", "");
							cr.Write("利用日T2", "");
							mainRow.利用日 = config.RYOUSYUU_BIKOU;
							cr.Write("利用日", config.RYOUSYUU_BIKOU);
							cr.Write("利用日2", config.RYOUSYUU_BIKOU);
						}
                    }
					//ご利用日 (End)

					cr.Write("年月日記入欄", "");
					// These fields are cleared before the type-specific block below may fill them,
					// so any field that block leaves alone prints empty.
					cr.Write("年月日記入欄2", "");
					cr.Write("枠外コメント", "");
					cr.Write("枠外コメント2", "");
					cr.Write("請求区分", "");
					cr.Write("請求区分2", "");
					// The billing and receipt blocks set the same fields from their own settings.
					// Where a show flag is "0", the matching template items are written empty so
					// they disappear.
					if (this.radioButtonPrintSeikyuu.Checked) {
						//請求書
						mainRow.タイトル = config.SEIKYUU_TITLE;
						cr.Write("タイトル", config.SEIKYUU_TITLE);
						cr.Write("タイトル2", config.SEIKYUU_TITLE_COPY);

						mainRow.発行年月日タイトル = config.SEIKYUU_TITLE_ISSUE;
                        // The issue-date title and the rei1 text are written together. When the
                        // print-issue-date setting is "0", the item is cleared right afterwards,
                        // title included.
                        cr.Write("発行年月日", config.SEIKYUU_TITLE_ISSUE + rei1);
                        cr.Write("発行年月日2", config.SEIKYUU_TITLE_ISSUE + rei1);
						if (config.SEIKYUU_PRINT_ISSUE_DATE == "0") {
							mainRow.発行年月日 = "";
							cr.Write("発行年月日", "");
							cr.Write("発行年月日2", "");
						}

						mainRow.合計金額タイトル = config.SEIKYUU_TITLE_SOUGOUKEI;
						cr.Write("請求金額T", config.SEIKYUU_TITLE_SOUGOUKEI);
						cr.Write("請求金額T2", config.SEIKYUU_TITLE_SOUGOUKEI_CP);

						mainRow.合計金額欄拡大印字可否 = config.SEIKYUU_EXPAND_SOUGOUKEI;
						mainRow.医療費控除額印字可否 = config.SEIKYUU_PRINT_IRYOUKOUJO;
						if (config.SEIKYUU_PRINT_IRYOUKOUJO == "0") {
							cr.Write("医療費控除T", "");
							cr.Write("医療費控除枠", "");
							cr.Write("医療費控除", "");
							cr.Write("医療費控除円", "");
							cr.Write("医療費控除T2", "");
							cr.Write("医療費控除枠2", "");
							cr.Write("医療費控除2", "");
							cr.Write("医療費控除円2", "");
						}

						mainRow.居宅支援事業所名印字可否 = config.SEIKYUU_PRINT_KYOTAKUSIEN;
						if (config.SEIKYUU_PRINT_KYOTAKUSIEN == "0") {
							cr.Write("居宅介護支援事業所名", "");
							cr.Write("居宅支援事業所T", "");
							cr.Write("居宅介護支援事業所名2", "");
							cr.Write("居宅支援事業所T2", "");
						}

						// For billing, the stamp flag stored in the dataset is fixed at "0". The
						// printed stamp frame still follows SEIKYUU_PRINT_STAMP_SPACE and its
						// copy-side counterpart.
						mainRow.領収捺印枠印字可否 = "0";
						if (config.SEIKYUU_PRINT_STAMP_SPACE == "0") {
							cr.Write("領収枠", "");
							cr.Write("領収T", "");
						}
						if (config.SEIKYUU_PRINT_STAMP_SPACE_CP == "0") {
							cr.Write("領収枠2", "");
							cr.Write("領収T2", "");
						}

						mainRow.明細欄網掛け印字可否 = config.SEIKYUU_PRINT_SHADE;
						mainRow.頁 = config.SEIKYUU_PRINT_PAGE;

						mainRow.枠外コメント = config.SEIKYUU_COMMENT;
						cr.Write("枠外コメント", config.SEIKYUU_COMMENT);
						cr.Write("枠外コメント2", config.SEIKYUU_COMMENT_CP);

						// A non-empty syubetu on the patient enables the (引) marker and, for
						// billing, the debit-date line. The date comes from jpGGYYMMDDRyousyubi
						// unless checkBoxRyousyuEmpty asks for the blank template.
						if (ds.Tables["patient"].Rows[0]["syubetu"].ToString().Length > 0) {
							if (config.SEIKYUU_PRINT_SEIKYUUTYPE == "1") {
								mainRow.請求区分 = "(引)";
								cr.Write("請求区分", "(引)");
								cr.Write("請求区分2", "(引)");
							}
							if (config.SEIKYUU_PRINT_DEBIT_DATE == "1") {
								if (checkBoxRyousyuEmpty.Checked == false) {
									mainRow.年月日記入欄 = "引落し年月日：" + GarleLix.Utility.ConvertJpDateTime2(this.jpGGYYMMDDRyousyubi.GetDateTime);
									cr.Write("年月日記入欄", "引落し年月日：" + GarleLix.Utility.ConvertJpDateTime2(this.jpGGYYMMDDRyousyubi.GetDateTime));
									cr.Write("年月日記入欄2", "引落し年月日：" + GarleLix.Utility.ConvertJpDateTime2(this.jpGGYYMMDDRyousyubi.GetDateTime));
								} else {
									mainRow.年月日記入欄 = "引落し年月日：          年        月        日";
									cr.Write("年月日記入欄", "引落し年月日：          年        月        日");
									cr.Write("年月日記入欄2", "引落し年月日：          年        月        日");
								}
							}
						}

						// RINO "1" prints the user number with a label. For billing, "2" only
						// stores the bare number in the dataset row and writes nothing to the
						// report.
						if (config.SEIKYUU_RINO == "1") {
							mainRow.利用者番号 = "利用者番号:" + row.Cells["syspatid"].Value.ToString();
							cr.Write("利用者番号", "利用者番号:" + row.Cells["syspatid"].Value.ToString());
							cr.Write("利用者番号2", "利用者番号:" + row.Cells["syspatid"].Value.ToString());
						} else if (config.SEIKYUU_RINO == "2") {
							mainRow.利用者番号 = row.Cells["syspatid"].Value.ToString();
						}
					} else {
						//領収書
						mainRow.タイトル = config.RYOUSYUU_TITLE;
						cr.Write("タイトル", config.RYOUSYUU_TITLE);
						cr.Write("タイトル2", config.RYOUSYUU_TITLE_COPY);

						mainRow.発行年月日タイトル = config.RYOUSYUU_TITLE_ISSUE;
						cr.Write("発行年月日", config.RYOUSYUU_TITLE_ISSUE + rei1);
						cr.Write("発行年月日2", config.RYOUSYUU_TITLE_ISSUE + rei1);
						if (config.RYOUSYUU_PRINT_ISSUE_DATE == "0") {
							mainRow.発行年月日 = "";
							cr.Write("発行年月日", "");
							cr.Write("発行年月日2", "");
						}

						mainRow.合計金額タイトル = config.RYOUSYUU_TITLE_SOUGOUKEI;
						cr.Write("請求金額T", config.RYOUSYUU_TITLE_SOUGOUKEI);
						cr.Write("請求金額T2", config.RYOUSYUU_TITLE_SOUGOUKEI_CP);

						mainRow.合計金額欄拡大印字可否 = config.RYOUSYUU_EXPAND_SOUGOUKEI;
						mainRow.医療費控除額印字可否 = config.RYOUSYUU_PRINT_IRYOUKOUJO;
						if (config.RYOUSYUU_PRINT_IRYOUKOUJO == "0") {
							cr.Write("医療費控除T", "");
							cr.Write("医療費控除枠", "");
							cr.Write("医療費控除", "");
							cr.Write("医療費控除円", "");
							cr.Write("医療費控除T2", "");
							cr.Write("医療費控除枠2", "");
							cr.Write("医療費控除2", "");
							cr.Write("医療費控除円2", "");
						}

						mainRow.居宅支援事業所名印字可否 = config.RYOUSYUU_PRINT_KYOTAKUSIEN;
						if (config.RYOUSYUU_PRINT_KYOTAKUSIEN == "0") {
							cr.Write("居宅介護支援事業所名", "");
							cr.Write("居宅支援事業所T", "");
							cr.Write("居宅介護支援事業所名2", "");
							cr.Write("居宅支援事業所T2", "");
						}

						// For receipts, the stored stamp flag comes from the setting rather than
						// being fixed.
						mainRow.領収捺印枠印字可否 = config.RYOUSYUU_PRINT_STAMP_SPACE;
						if (config.RYOUSYUU_PRINT_STAMP_SPACE == "0") {
							cr.Write("領収枠", "");
							cr.Write("領収T", "");
						}
						if (config.RYOUSYUU_PRINT_STAMP_SPACE_CP == "0") {
							cr.Write("領収枠2", "");
							cr.Write("領収T2", "");
						}

						mainRow.明細欄網掛け印字可否 = config.RYOUSYUU_PRINT_SHADE;
						mainRow.頁 = config.RYOUSYUU_PRINT_PAGE;

						mainRow.枠外コメント = config.RYOUSYUU_COMMENT;
						cr.Write("枠外コメント", config.RYOUSYUU_COMMENT);
						cr.Write("枠外コメント2", config.RYOUSYUU_COMMENT_CP);

						if (ds.Tables["patient"].Rows[0]["syubetu"].ToString().Length > 0) {
							if (config.RYOUSYUU_PRINT_SEIKYUUTYPE == "1") {
								mainRow.請求区分 = "(引)";
								cr.Write("請求区分", "(引)");
								cr.Write("請求区分2", "(引)");
							}
						}

						// The paid-date line depends only on RYOUSYUU_PRINT_PAID_DATE, not on
						// syubetu. Its date is formatted by GetJpValue with the pattern shown.
						if (config.RYOUSYUU_PRINT_PAID_DATE == "1") {
							if (checkBoxRyousyuEmpty.Checked == false) {
								mainRow.年月日記入欄 = "領収年月日：" + this.jpGGYYMMDDRyousyubi.GetJpValue(" ggyy年  M月  d日");
								cr.Write("年月日記入欄", "領収年月日：" + this.jpGGYYMMDDRyousyubi.GetJpValue(" ggyy年  M月  d日"));
								cr.Write("年月日記入欄2", "領収年月日：" + this.jpGGYYMMDDRyousyubi.GetJpValue(" ggyy年  M月  d日"));
							} else {
								mainRow.年月日記入欄 = "領収年月日：          年        月        日";
								cr.Write("年月日記入欄", "領収年月日：          年        月        日");
								cr.Write("年月日記入欄2", "領収年月日：          年        月        日");
							}
						}

						if (config.RYOUSYUU_SEIKYUU_RINO == "1") {
							mainRow.利用者番号 = "利用者番号:" + row.Cells["syspatid"].Value.ToString();
							cr.Write("利用者番号", "利用者番号:" + row.Cells["syspatid"].Value.ToString());
							cr.Write("利用者番号2", "利用者番号:" + row.Cells["syspatid"].Value.ToString());
						} else if (config.RYOUSYUU_SEIKYUU_RINO == "2") {
							// For receipts, "2" prints the bare user number without a label.
							mainRow.利用者番号 = row.Cells["syspatid"].Value.ToString();
							cr.Write("利用者番号", row.Cells["syspatid"].Value.ToString());
							cr.Write("利用者番号2", row.Cells["syspatid"].Value.ToString());
						}
					}

					// The main row is added once, after every header field has been set.
					rep.DT_Main.Rows.Add(mainRow);

					System.Windows.Forms.Application.DoEvents();

					//明細項目
					counter = 1;
					// Detail rows must arrive grouped by env_no and seino. A heading and its items
					// are emitted only when the pair differs from the previous row, so consecutive
					// rows that share the pair make one group. strEnvNo and strSeino keep the
					// previous row's values across iterations.
					strEnvNo = "";
					strEnvNoPrev = "";
					strSeino = "";
					strSeinoPrev = "";
					// counter numbers this user's dataset detail lines from 1, counting headings,
					// day lines, items and subtotals alike.
					foreach (DataRow rr3 in ds.Tables["detail"].Rows) {
						strEnvNoPrev = strEnvNo;
						strEnvNo = rr3["env_no"].ToString();
						strSeinoPrev = strSeino;
						strSeino = rr3["seino"].ToString();
						if (strEnvNo != strEnvNoPrev || strSeino != strSeinoPrev) {
							// Each group opens with a heading line built from the configured
							// service titles. The billing branch matches titles on the service_id
							// column; the receipt branch uses service_type.
							if (this.isUseSeikyuuData()) {
                                //請求データの場合明細データを登録
								detailRow = rep.DT_Detail.NewDT_DetailRow();
								detailRow.KEY = csid + seino;
								detailRow.行番号 = counter++;
								strSakuT = "";
								strKikan = "1";
								strTaniTanka = "1";
								strEnvName = "";
								// For each configured STitle, strEnvName becomes the ENV_NAME of
								// the first ENV_LIST entry with the same NO. The title matches
								// only when SYSTEM_ID, service code and environment name all equal
								// the row's values, and the first full match supplies the title,
								// KIKAN and TANI_TANKA.
								foreach (Ladybird.Config.ConfigData.STitle ti in config.SERVICE_TITLE_LIST) {
                                    foreach (Ladybird.Config.ConfigData.Env childRow in config.ENV_LIST) {
                                        if (ti.NO == childRow.NO) {
                                            strEnvName = childRow.ENV_NAME;
                                            break;
                                        }
                                    }
									if (ti.SYSTEM_ID == rr3["systemid"].ToString() && ti.SERVICE_TYPE_CD == rr3["service_id"].ToString() && strEnvName == rr3["env_name"].ToString()) {
										strSakuT = ti.TITLE;
										strKikan = ti.KIKAN;
										strTaniTanka = ti.TANI_TANKA;
										break;
									}
								}
								// When no title matches, the row's code_name is used, and KIKAN
								// and TANI_TANKA keep their default of "1".
								if (strSakuT == null || strSakuT == "") {
									strSakuT = rr3["code_name"].ToString();
								}
								detailRow.サービス内容 = strSakuT;
								rei1 = strSakuT;
								// KIKAN "1" appends the row's own start and end dates as M/d～M/d.
								// KIKAN "2" appends the first and last day of the month picked in
								// jpGGYYMMControl1. KIKAN "3" appends nothing here and adds a
								// use-day line after the heading instead.
								if (strKikan == "1") {
									detailRow.サービス内容 = detailRow.サービス内容 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(rr3["sriyoudate"].ToString(), "M/d"), GarleLix.Utility.ConvertJpDateTime(rr3["eriyoudate"].ToString(), "M/d"));
									rei1 = rei1 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(rr3["sriyoudate"].ToString(), "M/d"), GarleLix.Utility.ConvertJpDateTime(rr3["eriyoudate"].ToString(), "M/d"));
								} else if (strKikan == "2") {
                                    // The last day is the first day plus one month minus one day,
                                    // so a picked February in a leap year gives 2/1～2/29.
                                    sDt = new DateTime(this.jpGGYYMMControl1.dateTimePicker1.Value.Year, this.jpGGYYMMControl1.dateTimePicker1.Value.Month, 1);
                                    eDt = sDt;
                                    eDt = eDt.AddMonths(1);
                                    eDt = eDt.AddDays(-1);
									detailRow.サービス内容 = detailRow.サービス内容 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(sDt.ToString("yyyyMMdd"), "M/d"), GarleLix.Utility.ConvertJpDateTime(eDt.ToString("yyyyMMdd"), "M/d"));
									rei1 = rei1 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(sDt.ToString("yyyyMMdd"), "M/d"), GarleLix.Utility.ConvertJpDateTime(eDt.ToString("yyyyMMdd"), "M/d"));
								}

                                //単価表示、1 2のみの場合
								if (strTaniTanka == "1" && rr3["service_id"].ToString() != "70") {
									detailRow.サービス内容 = detailRow.サービス内容 + string.Format("【{0}：1単位当たり{1}円】", rr3["chiikikubun_name"].ToString(), rr3["price"].ToString());
									rei1 = rei1 + string.Format("【{0}：1単位当たり{1}円】", rr3["chiikikubun_name"].ToString(), rr3["price"].ToString());
								}

								// strRiyouMonth is rebuilt for this row alone, using the same day
								// flags and format as the whole-document list in rei2. It stays
								// empty when the row lacks either date.
								strRiyouMonth = "";
								if (rr3["sriyoudate"].ToString() != "" && rr3["eriyoudate"].ToString() != "") {
									strRowStartYM = rr3["sriyoudate"].ToString().Substring(0, 6);
									strRowEndYM = rr3["eriyoudate"].ToString().Substring(0, 6);
                                    aRiyouCalendar1 = new System.Collections.Generic.SortedList<string, string>();
									if (strRowStartYM != strRowEndYM && rr3["riyouzen"].ToString() != "") {
                                        for (iD = 1; iD <= 31; iD++)
                                        {
										    if (rr3["riyouzen"].ToString().Substring(iD - 1, 1) == "1") {
                                                strD = strRowStartYM + String.Format("{0:00}", iD);
                                                if (!aRiyouCalendar1.ContainsKey(strD))
                                                {
                                                    aRiyouCalendar1.Add(strD, iD.ToString());
                                                }
										    }
                                        }
									}
									if (rr3["riyou"].ToString() != "") {
                                        for (iD1 = 1; iD1 <= 31; iD1++)
                                        {
										    if (rr3["riyou"].ToString().Substring(iD1 - 1, 1) == "1") {
                                                strD1 = strRowEndYM + String.Format("{0:00}", iD1);
                                                if (!aRiyouCalendar1.ContainsKey(strD1))
                                                {
                                                    aRiyouCalendar1.Add(strD1, iD1.ToString());
                                                }
										    }
                                        }
									}
                                    //出力用ご利用日作成処理
                                    strPrevDate = "";
									foreach (string strKey in aRiyouCalendar1.Keys) {
                                            if (strPrevDate == "") {
                                                strRiyouMonth = strRiyouMonth + (int.Parse(strKey.Substring(4, 2))).ToString() + "/";
										} else {
                                            strRiyouMonth = strRiyouMonth + ",";
                                            if (strPrevDate.Substring(0, 6) != (strKey.Substring(0, 6))) {
                                                strRiyouMonth = strRiyouMonth + (int.Parse(strKey.Substring(4, 2))).ToString() + "/";
											}
										}
                                        strRiyouMonth = strRiyouMonth + aRiyouCalendar1[strKey];
                                        strPrevDate = strKey;
									}
								}
                                //明細行の表示処理
								Rpr_kaipage(cr, ds, ref mo, ref sort, ref page, config);

								// Rpr_kaipage has just moved mo to this heading's line, opening a
								// new page first if the detail area was full.
								cr.Write("サービス内容", rei1, mo);
                                cr.Write("サービス内容2", rei1, mo);

								rep.DT_Detail.AddDT_DetailRow(detailRow);
								// KIKAN "3" puts the use days on the next line. mo is incremented
								// directly here rather than through Rpr_kaipage.
								if (strKikan == "3") {
									//複数月集約
									mo++;
									detailRow1 = rep.DT_Detail.NewDT_DetailRow();
									detailRow1.KEY = csid + seino;
									detailRow1.行番号 = counter++;
									detailRow1.サービス内容 = "利用日" + strRiyouMonth;
									rei1 = "利用日:" + strRiyouMonth;
									cr.Write("サービス内容", rei1, mo);
                                    cr.Write("サービス内容2", rei1, mo);
									rep.DT_Detail.AddDT_DetailRow(detailRow1);
								}
							} else {
                                //領収データの場合明細データを登録
								detailRow = rep.DT_Detail.NewDT_DetailRow();
								// The receipt branch mirrors the billing one, with three
								// differences: service_type is the code column, strRowRiyoubi
								// holds the per-row day list, and a proxy heading may follow.
								detailRow.KEY = csid + seino;
								detailRow.行番号 = counter++;
								strSakuT = "";
								strKikan = "1";
								strTaniTanka = "1";
								strEnvName = "";
								foreach (Ladybird.Config.ConfigData.STitle ti1 in config.SERVICE_TITLE_LIST) {
                                    foreach (Ladybird.Config.ConfigData.Env childRow1 in config.ENV_LIST) {
                                        if (ti1.NO == childRow1.NO) {
                                            strEnvName = childRow1.ENV_NAME;
                                            break;
                                        }
                                    }
									if (ti1.SYSTEM_ID == rr3["systemid"].ToString() && ti1.SERVICE_TYPE_CD == rr3["service_type"].ToString() && strEnvName == rr3["env_name"].ToString()) {
										strSakuT = ti1.TITLE;
										strKikan = ti1.KIKAN;
										strTaniTanka = ti1.TANI_TANKA;
										break;
									}
								}
								if (strSakuT == null || strSakuT == "") {
									strSakuT = rr3["code_name"].ToString();
								}
								detailRow.サービス内容 = strSakuT;
								rei1 = strSakuT;
								if (strKikan == "1") {
									detailRow.サービス内容 = detailRow.サービス内容 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(rr3["sriyoudate"].ToString(), "M/d"), GarleLix.Utility.ConvertJpDateTime(rr3["eriyoudate"].ToString(), "M/d"));
									rei1 = rei1 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(rr3["sriyoudate"].ToString(), "M/d"), GarleLix.Utility.ConvertJpDateTime(rr3["eriyoudate"].ToString(), "M/d"));
								} else if (strKikan == "2") {
                                    s1Dt = new DateTime(this.jpGGYYMMControl1.dateTimePicker1.Value.Year, this.jpGGYYMMControl1.dateTimePicker1.Value.Month, 1);
                                    e1Dt = s1Dt;
                                    e1Dt = e1Dt.AddMonths(1);
                                    e1Dt = e1Dt.AddDays(-1);
									detailRow.サービス内容 = detailRow.サービス内容 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(s1Dt.ToString("yyyyMMdd"), "M/d"), GarleLix.Utility.ConvertJpDateTime(e1Dt.ToString("yyyyMMdd"), "M/d"));
									rei1 = rei1 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(s1Dt.ToString("yyyyMMdd"), "M/d"), GarleLix.Utility.ConvertJpDateTime(e1Dt.ToString("yyyyMMdd"), "M/d"));
								}

                                //単価表示、1 2のみの場合
								if (strTaniTanka == "1" && rr3["service_type"].ToString() != "70") {
									detailRow.サービス内容 = detailRow.サービス内容 + string.Format("【{0}：1単位当たり{1}円】", rr3["chiikikubun_name"].ToString(), rr3["price"].ToString());
									rei1 = rei1 + string.Format("【{0}：1単位当たり{1}円】", rr3["chiikikubun_name"].ToString(), rr3["price"].ToString());
								}

                                strRowRiyoubi = "";
								if (rr3["sriyoudate"].ToString() != "" && rr3["eriyoudate"].ToString() != "") {
									strRowStartYM = rr3["sriyoudate"].ToString().Substring(0, 6);
									strRowEndYM = rr3["eriyoudate"].ToString().Substring(0, 6);
                                    aRiyouCalendar1 = new System.Collections.Generic.SortedList<string, string>();
									if (strRowStartYM != strRowEndYM && rr3["riyouzen"].ToString() != "") {
                                        for (iD2 = 1; iD2 <= 31; iD2++)
                                        {
										    if (rr3["riyouzen"].ToString().Substring(iD2 - 1, 1) == "1") {
                                                strD2 = strRowStartYM + String.Format("{0:00}", iD2);
                                                if (!aRiyouCalendar1.ContainsKey(strD2))
                                                {
                                                    aRiyouCalendar1.Add(strD2, iD2.ToString());
                                                }
										    }
                                        }
									}

									if (rr3["riyou"].ToString() != "") {
                                        for (iD3 = 1; iD3 <= 31; iD3++)
                                        {
										    if (rr3["riyou"].ToString().Substring(iD3 - 1, 1) == "1") {
                                                strD3 = strRowEndYM + String.Format("{0:00}", iD3);
                                                if (!aRiyouCalendar1.ContainsKey(strD3))
                                                {
                                                    aRiyouCalendar1.Add(strD3, iD3.ToString());
                                                }
										    }
                                        }
									}
                                    //出力用ご利用日作成処理
                                    strPrevDate = "";
				                    foreach (string strKey1 in aRiyouCalendar1.Keys) {
                                        if (strPrevDate == "") {
                                            strRowRiyoubi = strRowRiyoubi + (int.Parse(strKey1.Substring(4, 2))).ToString() + "/";
				                        } else {
                                            strRowRiyoubi = strRowRiyoubi + ",";
                                            if (strPrevDate.Substring(0, 6) != (strKey1.Substring(0, 6))) {
                                                strRowRiyoubi = strRowRiyoubi + (int.Parse(strKey1.Substring(4, 2))).ToString() + "/";
				                            }
				                        }
                                        strRowRiyoubi = strRowRiyoubi + aRiyouCalendar1[strKey1];
                                        strPrevDate = strKey1;
				                    }
				                }
							    //明細の表示処理
								Rpr_kaipage(cr, ds, ref mo, ref sort, ref page, config);
                                //明細行を登録
                                rep.DT_Detail.AddDT_DetailRow(detailRow);
								cr.Write("サービス内容", rei1, mo);
                                cr.Write("サービス内容2", rei1, mo);
								if (strKikan == "3") {
									//複数月集約
									mo++;
									detailRow1 = rep.DT_Detail.NewDT_DetailRow();
									detailRow1.KEY = csid + seino;
									detailRow1.行番号 = counter++;
									detailRow1.サービス内容 = "利用日" + strRowRiyoubi;
									rei1 = "利用日:" + strRowRiyoubi;
									cr.Write("サービス内容", rei1, mo);
                                    cr.Write("サービス内容2", rei1, mo);
									rep.DT_Detail.AddDT_DetailRow(detailRow1);
								}
								// A non-empty service_type2 adds a second heading for the proxy
								// service. It is looked up with service_type2 and filled from
								// code_name2, chiikikubun_name2 and price2. Only KIKAN "1" adds a
								// date range here, and for KIKAN "3" the day line uses the
								// whole-document list rei2 rather than this row's list.
								if (rr3["service_type2"].ToString() != "") {
									//代行明細
									detailRow = rep.DT_Detail.NewDT_DetailRow();
									detailRow.KEY = csid + seino;
									detailRow.行番号 = counter++;
									strSakuT = "";
									strKikan = "1";
									strTaniTanka = "1";
									strEnvName = "";
									foreach (Ladybird.Config.ConfigData.STitle ti2 in config.SERVICE_TITLE_LIST) {
                                        foreach (Ladybird.Config.ConfigData.Env childRow2 in config.ENV_LIST) {
                                            if (ti2.NO == childRow2.NO) {
                                                strEnvName = childRow2.ENV_NAME;
                                                break;
                                            }
                                        }
										if (ti2.SYSTEM_ID == rr3["systemid"].ToString() && ti2.SERVICE_TYPE_CD == rr3["service_type2"].ToString() && strEnvName == rr3["env_name"].ToString()) {
											strSakuT = ti2.TITLE;
											strKikan = ti2.KIKAN;
											strTaniTanka = ti2.TANI_TANKA;
											break;
										}
									}
									if (strSakuT == null || strSakuT == "") {
										strSakuT = rr3["code_name2"].ToString();
									}
									detailRow.サービス内容 = strSakuT;
									rei1 = strSakuT;
									if (strKikan == "1") {
										detailRow.サービス内容 = detailRow.サービス内容 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(rr3["sriyoudate"].ToString(), "M/d"), GarleLix.Utility.ConvertJpDateTime(rr3["eriyoudate"].ToString(), "M/d"));
										rei1 = rei1 + string.Format(" {0}～{1}", GarleLix.Utility.ConvertJpDateTime(rr3["sriyoudate"].ToString(), "M/d"), GarleLix.Utility.ConvertJpDateTime(rr3["eriyoudate"].ToString(), "M/d"));
									}
									if (strTaniTanka == "1" && rr3["service_type2"].ToString() != "70") {
										detailRow.サービス内容 = detailRow.サービス内容 + string.Format("【{0}：1単位当たり{1}円】", rr3["chiikikubun_name2"].ToString(), rr3["price2"].ToString());
										rei1 = rei1 + string.Format("【{0}：1単位当たり{1}円】", rr3["chiikikubun_name2"].ToString(), rr3["price2"].ToString());
									}
									Rpr_kaipage(cr, ds, ref mo, ref sort, ref page, config);

                                    rep.DT_Detail.AddDT_DetailRow(detailRow);
									cr.Write("サービス内容", rei1, mo);
                                    cr.Write("サービス内容2", rei1, mo);
									if (strKikan == "3") {
										//複数月集約
										mo++;
										detailRow2 = rep.DT_Detail.NewDT_DetailRow();
										detailRow2.KEY = csid + seino;
										detailRow2.行番号 = counter++;
										detailRow2.サービス内容 = "利用日" + rei2;
										rei1 = "利用日:" + rei2;
										cr.Write("サービス内容", rei1, mo);
                                        cr.Write("サービス内容2", rei1, mo);
										rep.DT_Detail.AddDT_DetailRow(detailRow2);
									}
								}
							}

							// The group's items are selected by env_no and seino and ordered by
							// sort_no. Single quotes are doubled because the DataTable.Select
							// filter takes these values as quoted string literals.
							foreach (DataRow rr4 in ds.Tables["detail_item"].Select("env_no = '" + strEnvNo.Replace("'", "''") + "' and seino = '" + strSeino.Replace("'", "''") + "'", "sort_no")) {
								Rpr_kaipage(cr, ds, ref mo, ref sort, ref page, config);
								System.Windows.Forms.Application.DoEvents();
								//明細項目
								detailRow = rep.DT_Detail.NewDT_DetailRow();
								detailRow.KEY = csid + seino;
								detailRow.行番号 = counter++;
								// Item names are indented with a full-width space so they sit
								// under their heading.
								cr.Write("サービス内容", "　" + rr4["koumei"].ToString(), mo);
                                cr.Write("サービス内容2", "　" + rr4["koumei"].ToString(), mo);
								detailRow.サービス内容 = "　" + rr4["koumei"].ToString();
								// A blank tanka or suuryo prints as empty. Otherwise the value is
								// parsed and printed on this line with thousands grouping.
								if (rr4["tanka"].ToString().Trim().Length > 0) {
									detailRow.単価 = decimal.Parse(rr4["tanka"].ToString());
									cr.Write("単価", decimal.Parse(rr4["tanka"].ToString()).ToString("#,##0"), mo);
									cr.Write("単価2", decimal.Parse(rr4["tanka"].ToString()).ToString("#,##0"), mo);
								} else {
									cr.Write("単価", "");
									cr.Write("単価2", "");
								}
								if (rr4["suuryo"].ToString().Trim().Length > 0) {
									detailRow.数量 = decimal.Parse(rr4["suuryo"].ToString());
									cr.Write("数量", decimal.Parse(rr4["suuryo"].ToString()).ToString("#,##0"), mo);
									cr.Write("数量2", decimal.Parse(rr4["suuryo"].ToString()).ToString("#,##0"), mo);
								} else {
									cr.Write("数量", "");
									cr.Write("数量2", "");
								}
								detailRow.単位 = rr4["tani"].ToString();
								cr.Write("単位", rr4["tani"].ToString(), mo);
								cr.Write("単位2", rr4["tani"].ToString(), mo);
								// The amount column depends on the item. A name starting with a
								// full-width space puts the amount in parentheses in the second
								// amount column. yobi codes in the first prefix list put it there
								// in 【】, and codes in the second list put the negated amount there
								// in 【】. Any other item uses the main amount column. "{0,7:#,0}"
								// right-aligns the amount to seven characters, so 1234 becomes "(
								// 1,234)" and a negated 500 becomes "【   -500】".
								if (rr4["kingaku"].ToString().Trim().Length > 0) {
									if (rr4["koumei"].ToString().StartsWith("　")) {
										detailRow.Set金額Null();
										cr.Write("金額", "", mo);
										cr.Write("金額12", "", mo);
                                        detailRow.金額2 = string.Format("({0,7:#,0})", decimal.Parse(rr4["kingaku"].ToString()));
										cr.Write("金額2", string.Format("({0,7:#,0})", decimal.Parse(rr4["kingaku"].ToString())), mo);
										cr.Write("金額22", string.Format("({0,7:#,0})", decimal.Parse(rr4["kingaku"].ToString())), mo);
                                    } else if (rr4["yobi"].ToString().StartsWith("991") || rr4["yobi"].ToString().StartsWith("994") || rr4["yobi"].ToString().StartsWith("996") || rr4["yobi"].ToString().StartsWith("988")) {
                                        detailRow.金額2 = string.Format("【{0,7:#,0}】", decimal.Parse(rr4["kingaku"].ToString()));
										cr.Write("金額2", string.Format("【{0,7:#,0}】", decimal.Parse(rr4["kingaku"].ToString())), mo);
										cr.Write("金額22", string.Format("【{0,7:#,0}】", decimal.Parse(rr4["kingaku"].ToString())), mo);
									} else if (rr4["yobi"].ToString().StartsWith("990") || rr4["yobi"].ToString().StartsWith("993") || rr4["yobi"].ToString().StartsWith("995") || rr4["yobi"].ToString().StartsWith("987") || rr4["yobi"].ToString().StartsWith("977") || rr4["yobi"].ToString().StartsWith("997")) {
										detailRow.金額2 = string.Format("【{0,7:#,0}】", 0 - decimal.Parse(rr4["kingaku"].ToString()));
										cr.Write("金額2", string.Format("【{0,7:#,0}】", 0 - decimal.Parse(rr4["kingaku"].ToString())), mo);
										cr.Write("金額22", string.Format("【{0,7:#,0}】", 0 - decimal.Parse(rr4["kingaku"].ToString())), mo);
									} else {
										detailRow.金額 = decimal.Parse(rr4["kingaku"].ToString());
										cr.Write("金額", decimal.Parse(rr4["kingaku"].ToString()).ToString("#,##0"), mo);
										cr.Write("金額12", decimal.Parse(rr4["kingaku"].ToString()).ToString("#,##0"), mo);
										detailRow.金額2 = "";
										cr.Write("金額2", "");
										cr.Write("金額22", "");
									}
								}
								rep.DT_Detail.AddDT_DetailRow(detailRow);
							}
                            // With SINGLE_SUMUP "1", each group ends with a subtotal line taken
                            // from the heading row's sougoukei. The printed value goes through
                            // int.Parse, so that column must hold a whole number.
                            if (config.SINGLE_SUMUP == "1") {
								Rpr_kaipage(cr, ds, ref mo, ref sort, ref page, config);

                                detailRow = rep.DT_Detail.NewDT_DetailRow();
								detailRow.KEY = csid + seino;
								detailRow.行番号 = counter++;
								detailRow.サービス内容 = " [小計]";
								cr.Write("サービス内容", " [小計]", mo);
                                cr.Write("サービス内容2", " [小計]", mo);
								detailRow.金額 = decimal.Parse(rr3["sougoukei"].ToString());
								cr.Write("金額", int.Parse(rr3["sougoukei"].ToString()).ToString("#,##0"), mo);
								cr.Write("金額12", int.Parse(rr3["sougoukei"].ToString()).ToString("#,##0"), mo);

								rep.DT_Detail.AddDT_DetailRow(detailRow);
							}
						}
					}

					// The end marker goes on the line just after the last detail line written.
					cr.Write("サービス内容", "　　　【以下余白】", mo + 1);
					cr.Write("サービス内容2", "　　　【以下余白】", mo + 1);
					// The last page gets its page label here; earlier pages received theirs in
					// Rpr_kaipage before it closed them.
					cr.Write("ページ", ds.Tables["patient"].Rows[0]["name"].ToString() + "様　ご利用分 Page:" + page);
					cr.Write("ページ2", ds.Tables["patient"].Rows[0]["name"].ToString() + "様　ご利用分 Page:" + page);

					// Closes this user's last page; the next user begins again with its own
					// template load and PageStart.
					cr.PageEnd();
				}
			}

            // Preview window settings: no dialog, no menu, no save or open button, and a fixed
            // title. The margins set here apply to all pages.
            cr.DisplayDialog = false;
            cr.z_PreviewWindow.z_VisibleMenu = false;
            cr.z_PreviewWindow.z_VisibleSaveButton = false;
            cr.z_PreviewWindow.z_VisibleOpenButton = false;
            cr.z_PreviewWindow.z_TitleText = "プレビュー";
            cr.MarginTop = Seikyuusaki_Y;
            cr.MarginLeft = Seikyuusaki_X;

            // Emits every page written in the loop, as a print or a preview depending on which
            // report object was created.
            cr.Output();
        }

		/// <summary>
		/// 明細行の改ページ。明細を書く前に呼び、mo を書く行に進める。
		/// 明細欄は sort の次の行から36行目まで。あふれたら今のページを閉じて次のページを始める。
		/// </summary>
		private void Rpr_kaipage(IReport cr, DataSet ds, ref int mo, ref int sort, ref int page, Ladybird.Config.ConfigData config) {
			// Incrementing first means the caller writes at the mo value it gets back.
			mo++;
			// With sort at 10, successive calls return 11 through 36. The 27th call on a page
			// reaches 37 and moves to a new page.
			if (mo > 36) {
				//今のページのページ番号を印字して閉じる
				cr.Write("ページ", ds.Tables["patient"].Rows[0]["name"].ToString() + "様　ご利用分 Page:" + page);
				cr.Write("ページ2", ds.Tables["patient"].Rows[0]["name"].ToString() + "様　ご利用分 Page:" + page);
				cr.PageEnd();

				//次のページ
				cr.PageStart();
				// page is incremented before Pao_font, so the font setup receives the new page's
				// number.
				page++;
				this.Pao_font(cr, config, page);
				for (int hi = 1; hi <= 13; hi++) {
					cr.Write("枠白", hi);
					cr.Write("枠白2", hi);
					cr.Write("枠青", hi);
					cr.Write("枠青2", hi);
				}
				// The cursor returns to the first detail line: with sort at 10 it becomes 11, the
				// line the caller writes next.
				mo = sort + 1;
			}
		}
	}
}
