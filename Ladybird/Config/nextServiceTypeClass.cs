/*
 * Keeps a list of rows, each pairing an office ID and name with a service type code and name,
 * saved as an XML file named servicetype.xml. loadFromFile is the entry point. If the file is
 * missing, it fills the list with built-in defaults and writes them to disk. It then clears the
 * list and rebuilds it from the file. Checking whether the file exists also creates the folder
 * when it is missing, and later file writes depend on that folder. getService filters the loaded
 * rows down to one office ID and returns them as a new list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using GarleLix;

namespace Ladybird.Config
{
    /// <summary>
    /// 事業所ごとのサービス種類に関するクラスです。
    /// </summary>
    public class nextSerivceTypeItemClass
    {
        /// <summary>
        /// 事業所ＩＤ
        /// </summary>
        public string system_id_;
        /// <summary>
        /// 事業所名称
        /// </summary>
        public string system_name_;

        /// <summary>
        /// サービス種類
        /// </summary>
        public string service_type_;

        /// <summary>
        /// サービス種類名
        /// </summary>
        public string service_type_name_;

        /// <summary>
        /// Stores the four strings as given, with no checks, so null or empty values are kept as
        /// they are.
        /// </summary>
        public nextSerivceTypeItemClass(string system_id, string system_name
            , string service_type, string service_type_name)
        {
            system_id_ = system_id;
            system_name_ = system_name;
            service_type_ = service_type;
            service_type_name_ = service_type_name;
          }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild rows; it starts every
        /// field at "" rather than null.
        /// </summary>
        public nextSerivceTypeItemClass()
        {
            system_id_ = "";
            system_name_ = "";
            service_type_ = "";
            service_type_name_ = "";
        }
    }
    
    /// <summary>
    /// Derives from List, so the whole collection is the unit that gets serialized, filtered and
    /// returned. An office ID appears in several rows, one for each of its service types.
    /// </summary>
    public class nextServiceTypeClass : List<nextSerivceTypeItemClass>
    {
        /// <summary>
        /// Fills the default list used the first time, when no file exists yet. The list is
        /// cleared first, so calling this on a non-empty list does not add a second copy.
        /// </summary>
        private void init()
        {
            nextSerivceTypeItemClass serviceTypeItem;

            this.Clear();

            // Codes are stored as strings, not numbers, because some contain letters ("A1", "A5").
            // The same code can appear under several office IDs.
            serviceTypeItem = new nextSerivceTypeItemClass(
                "01", "たんぽぽ", "16", "通所リハビリテーション"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "01", "たんぽぽ", "66", "介護予防通所リハビリテーション"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "01", "たんぽぽ", "22", "短期入所療養介護（介護老人保健施設）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "01", "たんぽぽ", "25", "介護予防短期入所療養介護（介護老人保健施設）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "01", "たんぽぽ", "52", "介護保健施設サービス"
            );
            this.Add(serviceTypeItem);
            ///ID02
            serviceTypeItem = new nextSerivceTypeItemClass(
                "02", "コスモス", "13", "訪問看護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "02", "コスモス", "63", "介護予防訪問看護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "02", "コスモス", "70", "訪問看護（医療）"
            );
            this.Add(serviceTypeItem);
            ///ID05
            serviceTypeItem = new nextSerivceTypeItemClass(
                "05", "すみれ", "11", "訪問介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "05", "すみれ", "61", "介護予防訪問介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "05", "すみれ", "A1", "訪問型サービス"
            );
            this.Add(serviceTypeItem);
            ///ID06
            serviceTypeItem = new nextSerivceTypeItemClass(
                "06", "あさがおⅠ", "15", "通所介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "06", "あさがおⅠ", "78", "地域密着型通所介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "06", "あさがおⅠ", "65", "介護予防通所介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "06", "あさがおⅠ", "A5", "通所型サービス"
            );
            this.Add(serviceTypeItem);
            ///ID07
            serviceTypeItem = new nextSerivceTypeItemClass(
                "07", "あやめ", "16", "通所リハビリテーション"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "07", "あやめ", "66", "介護予防通所リハビリテーション"
            );
            this.Add(serviceTypeItem);
            ///ID08
            serviceTypeItem = new nextSerivceTypeItemClass(
                "08", "ラベンダー", "14", "訪問リハビリテーション"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "08", "ラベンダー", "64", "介護予防訪問リハビリテーション"
            );
            this.Add(serviceTypeItem);
            ///ID09
            serviceTypeItem = new nextSerivceTypeItemClass(
                "09", "すいせん", "12", "訪問入浴介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "09", "すいせん", "62", "介護予防訪問入浴介護"
            );
            this.Add(serviceTypeItem);
            
            ///ID10
            serviceTypeItem = new nextSerivceTypeItemClass(
                "10", "もみじ", "31", "居宅療養管理指導"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "10", "もみじ", "34", "介護予防居宅療養管理指導"
            );
            this.Add(serviceTypeItem);
            ///ID11
            serviceTypeItem = new nextSerivceTypeItemClass(
                "11", "つくし", "17", "福祉用具貸与"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "11", "つくし", "67", "介護予防福祉用具貸与"
            );
            this.Add(serviceTypeItem);
            ///ID12
            serviceTypeItem = new nextSerivceTypeItemClass(
                "12", "なのはなⅠ", "15", "通所介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "12", "なのはなⅠ", "65", "介護予防通所介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "12", "なのはなⅠ", "A5", "通所型サービス"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "12", "なのはなⅠ", "21", "短期入所生活介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "12", "なのはなⅠ", "24", "介護予防短期入所生活介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "12", "なのはなⅠ", "51", "介護福祉施設サービス"
            );
            this.Add(serviceTypeItem);
             ///ID17
            serviceTypeItem = new nextSerivceTypeItemClass(
                "17", "スイートピーⅡ", "32", "認知症対応型共同生活介護（短期利用以外）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "17", "スイートピーⅡ", "37", "介護予防認知症対応型共同生活介護（短期利用以外）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "17", "スイートピーⅡ", "38", "認知症対応型共同生活介護（短期利用）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "17", "スイートピーⅡ", "39", "介護予防認知症対応型共同生活介護（短期利用）"
            );
            this.Add(serviceTypeItem);
            ///ID18
            serviceTypeItem = new nextSerivceTypeItemClass(
                "18", "フリージア", "23", "短期入所療養介護（介護療養型医療施設等）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "18", "フリージア", "26", "介護予防短期入所療養介護（介護療養型医療施設等）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "18", "フリージア", "53", "介護療養施設サービス"
            );
            this.Add(serviceTypeItem);
            ///ID19
            serviceTypeItem = new nextSerivceTypeItemClass(
                "19", "クローバーⅠ", "27", "特定施設入居者生活介護（短期利用）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "19", "クローバーⅠ", "33", "特定施設入居者生活介護（短期利用以外）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "19", "クローバーⅠ", "35", "介護予防特定施設入居者生活介護"
            );
            this.Add(serviceTypeItem);

            ///ID20
            serviceTypeItem = new nextSerivceTypeItemClass(
                "20", "あさがおⅡ", "72", "認知症対応型通所介護"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "20", "あさがおⅡ", "74", "介護予防認知症対応型通所介護"
            );
            this.Add(serviceTypeItem);
            ///ID21
            serviceTypeItem = new nextSerivceTypeItemClass(
                "21", "クローバーⅡ", "28", "地域密着型特定施設入居者生活介護（短期利用）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "21", "クローバーⅡ", "36", "地域密着型特定施設入居者生活介護（短期利用以外）"
            );
            this.Add(serviceTypeItem);
            ///ID22
            serviceTypeItem = new nextSerivceTypeItemClass(
                "22", "なのはなⅡ", "54", "地域密着型介護老人福祉施設入所者生活介護"
            );
            this.Add(serviceTypeItem);
            ///ID23
            serviceTypeItem = new nextSerivceTypeItemClass(
                "23", "ききょう", "73", "小規模多機能型居宅介護（短期利用以外）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "23", "ききょう", "75", "介護予防小規模多機能型居宅介護（短期利用以外）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "23", "ききょう", "68", "小規模多機能型居宅介護（短期利用）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
               "23", "ききょう", "69", "介護予防小規模多機能型居宅介護（短期利用）"
           );
            this.Add(serviceTypeItem);

            ///ID25
            serviceTypeItem = new nextSerivceTypeItemClass(
                "25", "ききょうⅡ", "77", "複合型サービス（看護小規模多機能型居宅介護）"
            );
            this.Add(serviceTypeItem);
            // Code "70" is also listed under office "02". Service type codes are therefore not
            // unique across the list, and lookups must filter by office ID first.
            serviceTypeItem = new nextSerivceTypeItemClass(
                "25", "ききょうⅡ", "70", "訪問看護（医療）"
            );
            this.Add(serviceTypeItem);
            serviceTypeItem = new nextSerivceTypeItemClass(
                "25", "ききょうⅡ", "79", "複合型サービス（看護小規模多機能型居宅介護・短期利用）"
            );
            this.Add(serviceTypeItem);
        }

        /// <summary>
        /// Returns true only when the file is there. When it is missing, it also creates the folder
        /// if needed and still returns false, so _saveToFile can then create the file inside an
        /// existing folder.
        /// </summary>
        private bool fileExists()
        {
            bool result = false;

            if (File.Exists(GetFileName()))
            {
                result = true;
            }
            else
            {
                string folderPath = GetFolderPath();
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
            }

            return result;
        }

        public string GetFileName()
        {
            // Plain string concatenation; it works because GetFolderPath ends in a backslash.
            return GetFolderPath() + "servicetype.xml";
        }

        private string GetFolderPath()
        {
            // Appends a backslash to whatever Utility.GetAppPath returns, so file names can be
            // appended directly.
            return Utility.GetAppPath() + @"\";
        }

        private void _saveToFile()
        {
            XmlSerializer serializer =
                new XmlSerializer(typeof(nextServiceTypeClass));

            // FileMode.Create makes a new file or truncates an existing one, so each save replaces
            // the whole file.
            FileStream fs = new FileStream(GetFileName(), FileMode.Create);

            serializer.Serialize(fs, this);

            fs.Close();
        }

        private void _loadFromFile()
        {
            // Cleared before reading, so a load replaces the list instead of appending to it. If
            // reading or deserializing throws, the list stays empty and the exception reaches the
            // caller.
            this.Clear();

            XmlSerializer serializer =
                new XmlSerializer(typeof(nextSerivceTypeItemClass[]));

            using (FileStream fs = new FileStream(GetFileName(), FileMode.Open))
            {
                nextSerivceTypeItemClass[] items =
                    (nextSerivceTypeItemClass[])serializer.Deserialize(fs);

                this.AddRange(items);

                fs.Close();
            }
        }

        private void _deleteFile()
        {
            // Called only after fileExists has returned true.
            File.Delete(GetFileName());
        }

        /// <summary>
        /// The first call on a machine with no file runs init and _saveToFile, then loads what was
        /// just written. Later calls only load. The return value is true when a file existed after
        /// the first check and the load did not throw.
        /// </summary>
        public bool loadFromFile()
        {
            bool result = false;

            if (!fileExists())
            {
                //初期化
                init();
                _saveToFile();
            }

            // The second fileExists call confirms that the save produced a file before loading it;
            // otherwise the result stays false.
            if (fileExists())
            {
                _loadFromFile();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns false, and deletes nothing, when no file is present. In that case the check may
        /// still create the folder.
        /// </summary>
        public bool deleteFromFile()
        {
            bool result = false;

            if (fileExists())
            {
                _deleteFile();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 指定した事業所ＩＤのサービス種類を返す
        /// </summary>
        /// <param name="systemID"></param>
        /// <returns></returns>
        public nextServiceTypeClass getService(string systemID)
        {

            // A new list is returned each time. It holds the same row objects as this list, not
            // copies, so editing a returned row also changes this list.
            nextServiceTypeClass serviceType = new nextServiceTypeClass();

            foreach(nextSerivceTypeItemClass item in this) {
                // The == comparison is exact and case-sensitive. For example, "1" does not match
                // "01". An ID with no rows gives an empty list, not null.
                if (item.system_id_ == systemID)
                {
                    serviceType.Add(item);
                }

            }

            return serviceType;
        }

    }
}
