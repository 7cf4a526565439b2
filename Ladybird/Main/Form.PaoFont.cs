/*
 * Applies font families and sizes from the configuration to named text objects of a Pao report.
 * Pao_font walks config.FONT_SIZE_LIST and picks a branch for each entry by three keys: whether
 * radioButtonPrintSeikyuu is checked, whether mai is 1, and the entry's TARGET_NO_ string. The
 * radio button decides whether FONT_DIV_TYPE_SEIKYU or FONT_DIV_TYPE_RYOUSYU entries are used.
 * Each matched branch selects report objects by name and index through paoRep.z_Objects.SetObject,
 * then sets z_Text.z_FontAttr.Name and Size. The report object is shared state, so a selection
 * must be made before each pair of font assignments. Both divisions touch the same object names
 * and differ only in which entries they accept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using GarleLix;
using Ladybird.Config;

namespace Ladybird.Main
{
	public partial class Form : System.Windows.Forms.Form
	{
		#region ソース
		/// <summary>
		/// Changes paoRep in place and returns nothing. With mai equal to 1, every known TARGET_NO_
		/// from "01" to "08" is handled. With any other mai, only "06" (the 36 repeated detail
		/// rows) is handled, so the single header fields keep their layout fonts. Entries with any
		/// other TARGET_NO_ or DIV_ are skipped without error, but an unparsable FONT_SIZE_ in a
		/// matched entry throws and stops the loop partway through.
		/// </summary>
		private void Pao_font(Pao.Reports.IReport paoRep, ConfigData config, Int32 mai)
		{
			// Entries are applied in list order, so if two entries with the same division and
			// TARGET_NO_ match, the later one's font wins on every shared object. An empty list
			// leaves the report untouched.
			foreach (FontSizeItem item in config.FONT_SIZE_LIST)
			{
				// This check is re-evaluated for every entry, and the else-if further down pairs
				// with it, not with the DIV_ check below. Checked means only SEIKYU entries are
				// used. Unchecked means only RYOUSYU entries are used. An entry of the other
				// division falls through doing nothing.
				if (this.radioButtonPrintSeikyuu.Checked == true)
				{
					// RYOUSYU entries reach this point when the radio button is checked and are
					// ignored, because the else-if handling them is bound to the radio check.
					if (item.DIV_ == FontSizeList.FONT_DIV_TYPE_SEIKYU)
					{
						// Only mai exactly 1 takes the full set of targets. For example, mai of 2
						// skips to the "06" branch below, and mai of 0 or a negative value does
						// the same.
						if (mai == 1)
						{
							// TARGET_NO_ is compared as an exact string, so "1" or " 01" matches
							// no branch and the entry is silently skipped.
							if (item.TARGET_NO_ == "01")
							{
								// The following Name and Size assignments go through z_Text
								// without naming an object. The code relies on this SetObject call
								// having chosen which object they change. Index 1 is passed for
								// every single-occurrence field in this method.
								paoRep.z_Objects.SetObject( "請求先郵便番号", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								// float.Parse uses the current culture and throws on a null, empty
								// or non-numeric FONT_SIZE_. For example, "10.5" gives 10.5f.
								// Under a culture whose decimal separator is a comma, the same
								// text fails to parse or reads differently. The string is parsed
								// again for every object rather than once per entry.
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求先住所", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								// The objects ending in "2" get the same font as their unsuffixed
								// partners, so both copies of a field always match for a given
								// entry.
								paoRep.z_Objects.SetObject( "請求先郵便番号2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求先住所2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
							else if (item.TARGET_NO_ == "02")
							{
								// Target "02" covers two objects, the unsuffixed name and its "2"
								// copy.
								paoRep.z_Objects.SetObject( "請求先氏名", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求先氏名2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
							else if (item.TARGET_NO_ == "03")
							{
								// Target "03" covers ten objects: the names numbered 1 to 5 and
								// the names numbered 12, 22, 32, 42 and 52. To add a numbered
								// object, a new block must be added here and again in the RYOUSYU
								// branch.
								paoRep.z_Objects.SetObject( "請求元事業所名1", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名3", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名4", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名5", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名12", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名22", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名32", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名42", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求元事業所名52", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
							else if (item.TARGET_NO_ == "04")
							{
								// Target "04" covers two objects, again an unsuffixed name and its
								// "2" copy.
								paoRep.z_Objects.SetObject( "請求期間", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求期間2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
							else if (item.TARGET_NO_ == "05")
							{
								// Target "05" covers two objects with the same pairing.
								paoRep.z_Objects.SetObject( "請求金額", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "請求金額2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
							else if (item.TARGET_NO_ == "06")
							{
								// Target "06" addresses repeated objects by index i from 1 to 36
								// inclusive. Twelve names are set per index, so one entry makes 36
								// × 12 = 432 selections. An index the report lacks depends on how
								// SetObject treats it, which is not handled here.
								for (int i = 1; i <= 36; i++)
								{
									// The twelve names form two groups of six columns: the
									// unsuffixed set, then the "2"-suffixed set, with "金額12" and
									// "金額22" paired with "金額" and "金額2".
									paoRep.z_Objects.SetObject( "サービス内容", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "単価", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "数量", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "単位", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "金額", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "金額2", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "サービス内容2", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "単価2", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "数量2", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "単位2", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									// "金額12" and "金額22" are distinct object names in the report,
									// not index 12 and 22 of "金額". The index still comes from i.
									paoRep.z_Objects.SetObject( "金額12", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

									paoRep.z_Objects.SetObject( "金額22", i);
									paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
									paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
								}
							}
							else if (item.TARGET_NO_ == "07")
							{
								// Target "07" covers two objects, the unsuffixed name and its "2"
								// copy.
								paoRep.z_Objects.SetObject( "居宅介護支援事業所名", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "居宅介護支援事業所名2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
							else if (item.TARGET_NO_ == "08")
							{
								// Target "08" covers four objects: two names, each with a "2"
								// copy, selected in the order listed.
								paoRep.z_Objects.SetObject( "利用日", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "年月日記入欄", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "利用日2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "年月日記入欄2", 1);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
						}
						else if (item.TARGET_NO_ == "06")
						{
							// Reached only when mai is not 1. It repeats the 36-row detail loop of
							// the mai == 1 branch exactly, so a change to the row columns must be
							// made in both places.
							for (int i = 1; i <= 36; i++)
							{
								paoRep.z_Objects.SetObject( "サービス内容", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単価", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "数量", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単位", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "サービス内容2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単価2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "数量2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単位2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額12", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額22", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
						}
					}
				}
				else if (item.DIV_ == FontSizeList.FONT_DIV_TYPE_RYOUSYU)
				{
					// The same mai rule holds: 1 handles all eight targets, and any other value
					// handles only "06".
					if (mai == 1)
					{
						// From here to the end, this branch sets the same object names as the
						// SEIKYU branch for the same TARGET_NO_ values, so both divisions format
						// the same report objects.
						if (item.TARGET_NO_ == "01")
						{
							paoRep.z_Objects.SetObject( "請求先郵便番号", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求先住所", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求先郵便番号2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求先住所2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
						else if (item.TARGET_NO_ == "02")
						{
							paoRep.z_Objects.SetObject( "請求先氏名", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求先氏名2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
						else if (item.TARGET_NO_ == "03")
						{
							// The ten objects match the "03" set above, names numbered 1 to 5 then
							// 12 to 52, each at index 1.
							paoRep.z_Objects.SetObject( "請求元事業所名1", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名3", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名4", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名5", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名12", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名22", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名32", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名42", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求元事業所名52", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
						else if (item.TARGET_NO_ == "04")
						{
							paoRep.z_Objects.SetObject( "請求期間", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求期間2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
						else if (item.TARGET_NO_ == "05")
						{
							paoRep.z_Objects.SetObject( "請求金額", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "請求金額2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
						else if (item.TARGET_NO_ == "06")
						{
							// The row loop is the same 1-to-36 range with the same twelve names as
							// the SEIKYU branch. Changing the row count means changing all four
							// copies of this loop.
							for (int i = 1; i <= 36; i++)
							{
								paoRep.z_Objects.SetObject( "サービス内容", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単価", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "数量", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単位", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "サービス内容2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単価2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "数量2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "単位2", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額12", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

								paoRep.z_Objects.SetObject( "金額22", i);
								paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
								paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
							}
						}
						else if (item.TARGET_NO_ == "07")
						{
							// Target "07" here sets the same two objects as in the SEIKYU branch.
							paoRep.z_Objects.SetObject( "居宅介護支援事業所名", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "居宅介護支援事業所名2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
						else if (item.TARGET_NO_ == "08")
						{
							// Target "08" here sets the same four objects as in the SEIKYU branch.
							paoRep.z_Objects.SetObject( "利用日", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "年月日記入欄", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "利用日2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "年月日記入欄2", 1);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
					}
					else if (item.TARGET_NO_ == "06")
					{
						// Reached for RYOUSYU entries when mai is not 1. It is the only target
						// applied on that path.
						for (int i = 1; i <= 36; i++)
						{
							paoRep.z_Objects.SetObject( "サービス内容", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "単価", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "数量", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "単位", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "金額", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "金額2", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "サービス内容2", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "単価2", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "数量2", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "単位2", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							paoRep.z_Objects.SetObject( "金額12", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);

							// The last selection for each index. After the loop, the report's
							// current selection is left on "金額22" at index 36.
							paoRep.z_Objects.SetObject( "金額22", i);
							paoRep.z_Objects.z_Text.z_FontAttr.Name = item.FONT_FAMILY_NAME_;
							paoRep.z_Objects.z_Text.z_FontAttr.Size = float.Parse(item.FONT_SIZE_);
						}
					}
				}
			}
		}
		#endregion
	}
}
