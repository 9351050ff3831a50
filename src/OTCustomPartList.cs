/*
 * Keeps, for each model ID, a list of custom part numbers with their current values. It saves
 * these lists to an XML file passed through Utility.EncryptString and prunes them against a model
 * list. Each OTCustomPart holds PartNumbers and Currents as parallel lists, so index i of one
 * belongs with index i of the other. LoadFromXMLFile rebuilds Items from a file, SaveToXMLFile
 * writes Items back in the same layout, and ValidatePartList drops entries that match no OTModel
 * or fall outside its current range. Calling ValidatePartList after loading removes entries the
 * loader accepted but the models do not allow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace OTProgramTool
{
    public class OTCustomPartList
    {
        /// <summary>
        /// Shared by all three methods: loading clears and refills it, and validation removes from
        /// it in place.
        /// </summary>
        public List<OTCustomPart> Items;

        public OTCustomPartList()
        {
            Items = new List<OTCustomPart>();
        }

        /// <summary>
        /// Element and attribute names shared by loading and saving, which keeps the two
        /// compatible: an OTMODELS root holds OTMODEL elements with an ID attribute, each holding
        /// Part elements with Name and Current attributes.
        /// </summary>
        public static readonly string NodeName_OTModels = "OTMODELS";

        public static readonly string NodeName_OTModel = "OTMODEL";

        public static readonly string NodeName_ID = "ID";

        public static readonly string NodeName_Part = "Part";

        public static readonly string NodeName_Name = "Name";

        public static readonly string NodeName_Current = "Current";

        public bool LoadFromXMLFile(string xmlFileName)
        {
            // A missing file returns false and leaves Items untouched.
            if (!File.Exists(xmlFileName))
            {
                //没有保存文件，是很正常的事
                return false;
            }
            try
            {
                string fileData = File.ReadAllText(xmlFileName);
                // Text that does not begin with "<" is passed through Utility.EncryptString before
                // parsing, the same call SaveToXMLFile applies when writing.
                if (!fileData.StartsWith("<")) { fileData = Utility.EncryptString(fileData); }
                StringReader sr = new StringReader(fileData);

                // Cleared only after the file was read, so a read error keeps the old items, while
                // a later parse error leaves whatever was added so far.
                Items.Clear();
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    int tempTryInt;
                    while (reader.ReadToFollowing(NodeName_OTModel))
                    {
                        // An OTMODEL with a missing or non-integer ID is skipped together with its
                        // parts, because the loop moves straight on to the next OTMODEL.
                        string idString = reader[NodeName_ID];

                        if (idString != null)
                        {
                            if (int.TryParse(idString, out tempTryInt))
                            {
                                // The model is added before its parts are read, so a model with no
                                // valid Part children still appears with empty lists.
                                Items.Add(new OTCustomPart());
                                Items.Last<OTCustomPart>().ID = tempTryInt;
                                //读取子节点Part
                                if (reader.ReadToDescendant(NodeName_Part))//进入下一级目录
                                {
                                    do
                                    {
                                        string pn = reader[NodeName_Name];
                                        if (pn != null)
                                        {
                                            string ic = reader[NodeName_Current];
                                            // Name and Current are added together or not at all,
                                            // which keeps the two lists aligned; for example,
                                            // Name="A" with Current="x" is dropped.
                                            if (ic != null && int.TryParse(ic, out tempTryInt) == true)
                                            {
                                                Items.Last<OTCustomPart>().PartNumbers.Add(pn);
                                                Items.Last<OTCustomPart>().Currents.Add(tempTryInt);
                                            }
                                        }
                                    } while (reader.ReadToNextSibling(NodeName_Part));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any XML or IO error is shown to the user and reported as false rather than
                // thrown.
                MessageBox.Show(ex.Message, StringRes.String_ProgramName);
                return false;
            }
            return true;
        }

        public bool SaveToXMLFile(string xmlFileName)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            // Writing happens outside the try, so an exception here reaches the caller, such as an
            // index error when Currents is shorter than PartNumbers.
            using (XmlWriter xmlWriter = XmlWriter.Create(sb, settings))
            {
                xmlWriter.WriteStartElement(NodeName_OTModels);
                foreach (OTCustomPart item in Items)
                {
                    xmlWriter.WriteStartElement(NodeName_OTModel);
                    xmlWriter.WriteAttributeString(NodeName_ID, item.ID.ToString());
                    for (int i = 0; i < item.PartNumbers.Count; i++)
                    {
                        xmlWriter.WriteStartElement(NodeName_Part);
                        xmlWriter.WriteStartAttribute(NodeName_Name);
                        xmlWriter.WriteValue(item.PartNumbers[i]);
                        xmlWriter.WriteEndAttribute();
                        xmlWriter.WriteStartAttribute(NodeName_Current);
                        xmlWriter.WriteValue(item.Currents[i]);
                        xmlWriter.WriteEndAttribute();
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement();
            }
            try
            {
                // Only the file write is guarded; if it fails, an error box is shown and false is
                // returned.
                File.WriteAllText(xmlFileName, Utility.EncryptString(sb.ToString()));
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(StringRes.Msg_PartListSaveError, StringRes.String_ProgramName,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public void ValidatePartList(OTModelList OTList)
        {
            if (OTList == null)
            {
                return;
            }
            else if (this.Items == null || this.Items.Count == 0)
            {
                return;
            }
            // Iterating backwards keeps the remaining indexes valid after RemoveAt.
            for (int i = this.Items.Count - 1; i >= 0; i--)
            {
                OTCustomPart customPart = this.Items[i];
                // Entries that are null, have no parts, or have list lengths that differ are
                // removed outright.
                if (customPart == null || customPart.PartNumbers == null || customPart.Currents == null || customPart.PartNumbers.Count == 0
                    || customPart.PartNumbers.Count != customPart.Currents.Count)
                {
                    this.Items.RemoveAt(i);
                    continue;
                }
                OTModel targetOTModel = null;
                // The first OTModel with a matching IDValue is used; if none matches, the entry is
                // removed.
                foreach (OTModel item in OTList.Items)
                {
                    if (item.IDValue == customPart.ID)
                    {
                        targetOTModel = item;
                        break;
                    }
                }
                if (targetOTModel == null)
                {
                    this.Items.RemoveAt(i);
                    continue;
                }
                //自定义部品与OTModel相符后，要确定部品号是校验在有效电流范围内
                for (int j = customPart.PartNumbers.Count - 1; j >= 0; j--)
                {
                    // Bounds are inclusive: with CurrentMin 10 and CurrentMax 50, currents 5, 20
                    // and 60 leave only the part with 20. Both lists lose the same index, so they
                    // stay aligned.
                    if (customPart.Currents[j] < targetOTModel.CurrentMin
                        || customPart.Currents[j] > targetOTModel.CurrentMax)
                    {
                        //对应的部品号无效
                        customPart.PartNumbers.RemoveAt(j);
                        customPart.Currents.RemoveAt(j);
                    }
                }
                // An entry whose currents were all out of range is removed as well.
                if (customPart.PartNumbers.Count == 0)
                {
                    //再次确认合格部品数据
                    this.Items.RemoveAt(i);
                }
            }
        }
    }
}
