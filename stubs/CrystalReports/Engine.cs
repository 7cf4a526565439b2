// SAP Crystal Reports の代用品 (CrystalDecisions.CrystalReports.Engine)。
// Ladybird が呼ぶ部分だけを持つ。レイアウトファイルは読まず (在ることだけを確かめる)、何も描かない。
// 印刷は、渡されたデータセットの全表の全行を列ごとに文字で標準出力に書く。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// レポート。データセットを預かり、文字にして出す
    /// </summary>
    public class ReportDocument : Component
    {
        private DataSet dataSource_;
        private ReportDefinition reportDefinition_ = new ReportDefinition();

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition_; }
        }

        /// <summary>
        /// レイアウトファイルを開く。ファイルが無ければ例外。中身は読まない
        /// </summary>
        public void Load(string filename)
        {
            // Windows 形式のパス (\ 区切り) も開けるようにする
            if (!File.Exists(filename.Replace('\\', Path.DirectorySeparatorChar)))
            {
                throw new FileNotFoundException("レポートファイルを開けません: " + filename, filename);
            }
        }

        public void SetDataSource(DataSet dataSet)
        {
            dataSource_ = dataSet;
        }

        /// <summary>
        /// 印刷の代わりに、データセットの中身を標準出力に書く
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // nCopies, collated and the page range are ignored, and the text is written once. The
            // real call prints the given number of copies over those pages.
            Console.Out.Write(ToText());
            Console.Out.Flush();
        }

        /// <summary>
        /// データセットの全表の全行を、列ごとに「列名: 値」の行にする
        /// </summary>
        internal string ToText()
        {
            StringBuilder sb = new StringBuilder();
            if (dataSource_ == null)
            {
                return "";
            }
            foreach (DataTable table in dataSource_.Tables)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    sb.AppendLine("[" + table.TableName + " " + (i + 1) + "]");
                    foreach (DataColumn column in table.Columns)
                    {
                        sb.AppendLine(column.ColumnName + ": " + table.Rows[i][column]);
                    }
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 型付きレポート (埋め込みの .rpt) の基底
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    /// <summary>
    /// レポートの定義。レイアウトは空なので、セクションもオブジェクトも名前を引かれたときに作る
    /// </summary>
    public class ReportDefinition
    {
        private ReportObjects reportObjects_ = new ReportObjects();
        private Sections sections_;

        public ReportDefinition()
        {
            sections_ = new Sections(reportObjects_);
        }

        public Sections Sections
        {
            get { return sections_; }
        }

        /// <summary>
        /// レポート全体のオブジェクト (どのセクションから引いても同じもの)
        /// </summary>
        public ReportObjects ReportObjects
        {
            get { return reportObjects_; }
        }
    }

    public class Sections
    {
        private ReportObjects reportObjects_;
        private List<Section> list_ = new List<Section>();

        internal Sections(ReportObjects reportObjects)
        {
            reportObjects_ = reportObjects;
        }

        public Section this[int index]
        {
            get
            {
                while (list_.Count <= index)
                {
                    list_.Add(new Section("Section" + (list_.Count + 1), reportObjects_));
                }
                return list_[index];
            }
        }

        public Section this[string sectionName]
        {
            get
            {
                Section section = list_.Find(s => s.Name == sectionName);
                if (section == null)
                {
                    section = new Section(sectionName, reportObjects_);
                    list_.Add(section);
                }
                return section;
            }
        }
    }

    public class Section
    {
        private ReportObjects reportObjects_;

        internal Section(string name, ReportObjects reportObjects)
        {
            Name = name;
            reportObjects_ = reportObjects;
        }

        public string Name { get; private set; }

        public ReportObjects ReportObjects
        {
            get { return reportObjects_; }
        }
    }

    public class ReportObjects
    {
        private Dictionary<string, ReportObject> objects_ = new Dictionary<string, ReportObject>();

        /// <summary>
        /// 名前で引く。無ければ名前の頭 (Text / Subreport / それ以外) で種類を決めて作る
        /// </summary>
        public ReportObject this[string reportObjectName]
        {
            get
            {
                ReportObject obj;
                if (!objects_.TryGetValue(reportObjectName, out obj))
                {
                    if (reportObjectName.StartsWith("Text"))
                    {
                        obj = new TextObject();
                    }
                    else if (reportObjectName.StartsWith("Subreport"))
                    {
                        obj = new SubreportObject();
                    }
                    else
                    {
                        obj = new FieldObject();
                    }
                    obj.Name = reportObjectName;
                    objects_.Add(reportObjectName, obj);
                }
                return obj;
            }
        }
    }

    /// <summary>
    /// レポート上のオブジェクト。位置と高さは twip で預かるだけ
    /// </summary>
    public class ReportObject
    {
        public string Name { get; internal set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Height { get; set; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }

    public class FieldObject : ReportObject
    {
        /// <summary>
        /// 文字だけを出すので、書体は受け取るだけで使わない
        /// </summary>
        public void ApplyFont(Font font)
        {
        }
    }

    public class SubreportObject : ReportObject
    {
        private ReportDocument subreport_;

        public string SubreportName
        {
            get { return Name; }
        }

        /// <summary>
        /// The subreportName argument is ignored. Every call on this object returns the same empty
        /// ReportDocument, created on first use. The real OpenSubreport returns the subreport with
        /// that name.
        /// </summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            if (subreport_ == null)
            {
                subreport_ = new ReportDocument();
            }
            return subreport_;
        }
    }
}
