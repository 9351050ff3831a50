/*
 * Loads location names and per-location power measurements from two config files, each passed
 * through Utility.EncryptString when it does not start with '<'. Locations.otconfig yields
 * locations_dicts, a list of one-entry dictionaries holding each Location's Name.
 * LocationsDetail.otconfig is then walked node by node to build one LocationDetail per Location
 * and fill its powerOn and powerOff lists. Callers read the stored values back through
 * LocationDetail's getters and min/max helpers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

#pragma warning disable 1591

namespace OTProgramTool
    {
    // this class stores the measured number for powerOn and powerOff corresponding a location
    public class LocationDetail
        {
        public void set_name(string name)
            {
            this.name = name;
            }

        public string get_name()
            {
            return name;
            }

        public void add_powerOnList(double d)
            {
            powerOnList.Add(d);
            }

        public void add_powerOffList(double d)
            {
            powerOffList.Add(d);
            }

        /// <summary>
        /// Min and Max come from LINQ, so on a location with no recorded values these four helpers
        /// throw InvalidOperationException.
        /// </summary>
        public double get_power_on_min()
            {
            return powerOnList.Min();
            }

        public double get_power_on_max()
            {
            return powerOnList.Max();
            }

        public double get_power_off_min()
            {
            return powerOffList.Min();
            }

        public double get_power_off_max()
            {
            return powerOffList.Max();
            }

        /// <summary>
        /// Returns the internal list itself, so changes made by the caller alter this
        /// LocationDetail's data.
        /// </summary>
        public List<double> get_power_on_list()
            {
            return powerOnList;
            }

        public List<double> get_power_off_list()
            {
            return powerOffList;
            }

        private List<double> powerOnList = new List<double> { };
        private List<double> powerOffList = new List<double> { };
        private string name;
        }

    class LocationList
        {
        // these two are the most important data, they store all the detail each location
        public List<Dictionary<string, string>> locations_dicts = new List<Dictionary<string, string>>();
        public Dictionary<string, LocationDetail> location_details = new Dictionary<string, LocationDetail>();

        /// <summary>
        /// The bool result of the load is discarded, so a missing file is not reported to the
        /// caller here.
        /// </summary>
        public void populate_locations()
            {
            LoadFromXMLFile();
            }


        /// <summary>
        /// Returns false when either file is missing. If only the detail file is absent,
        /// locations_dicts has already been filled by then. Duplicate Location names in the detail
        /// file make Dictionary.Add throw ArgumentException, and a second call on the same instance
        /// throws the same way on its first Location.
        /// </summary>
        public bool LoadFromXMLFile()
            {
            string configXmlFile = "Locations.otconfig";
            if (!File.Exists(configXmlFile))
                {
                return false;
                }

            string contents = File.ReadAllText(configXmlFile);
            if (!contents.StartsWith("<"))
                contents = Utility.EncryptString(contents);
            XmlTextReader reader = new XmlTextReader(new StringReader(contents));

            while (reader.Read())
                {
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Location"))
                    {
                    Dictionary<string, string> location_dict = new Dictionary<string, string> { };

                    // Each entry holds only the Name key; a Location element without a Name
                    // attribute stores null under it.
                    location_dict.Add("Name", reader["Name"]);
                    locations_dicts.Add(location_dict);
                    }
                }

            // loads the detail for each location
            string configXmlFile_detail = "LocationsDetail.otconfig";
            if (!File.Exists(configXmlFile_detail))
                {
                System.Console.WriteLine("File LocationsDetail.otconfig does nt exists!!!");
                return false;
                }
            string contents_detail = File.ReadAllText(configXmlFile_detail);
            if (!contents_detail.StartsWith("<"))
                contents_detail = Utility.EncryptString(contents_detail);

            StringReader stream = new StringReader(contents_detail);
            // Three pieces of state drive the walk: current_xml_node is the most recent element
            // name, sub_node the last powerOn or powerOff seen, and current_location the Name of
            // the last Location. None of them is reset by end tags, so sub_node carries over into
            // the next Location until another powerOn or powerOff appears.
            string current_xml_node = "";
            string current_location = "";
            string sub_node = "";
            XmlTextReader reader_detail = new XmlTextReader(stream);
            while (reader_detail.Read())
                {
                switch (reader_detail.NodeType)
                    {
                    case XmlNodeType.Element:
                        current_xml_node = reader_detail.Name;

                        if (current_xml_node == "Location")
                            {
                            LocationDetail location_detail = new LocationDetail();
                            location_detail.set_name(reader_detail["Name"]);
                            location_details.Add(reader_detail["Name"], location_detail);
                            current_location = reader_detail["Name"];

                            }
                        else if (current_xml_node == "powerOn")
                            sub_node = current_xml_node;
                        else if (current_xml_node == "powerOff")
                            sub_node = current_xml_node;
                        
                        break;

                    case XmlNodeType.Text:
                        // Example: <Location
                        // Name="A"><powerOn><value>1.5</value><value>2</value></powerOn><powerOff><value>0.1</value></powerOff></Location>
                        // leaves A with powerOn [1.5, 2] and powerOff [0.1]. A value read before
                        // any Location element uses a current_location that matches no key, so the
                        // indexer throws KeyNotFoundException.
                        if (current_xml_node == "value")
                            {
                            // Values read before any powerOn or powerOff element has appeared
                            // match neither branch and are dropped.
                            if (sub_node == "powerOn")
                                location_details[current_location].add_powerOnList(Double.Parse(reader_detail.Value, CultureInfo.InvariantCulture));
                            else if (sub_node == "powerOff")
                                location_details[current_location].add_powerOffList(Double.Parse(reader_detail.Value, CultureInfo.InvariantCulture));
                            }

                        break;
                    }
                }
            return true;
            }

        }
    }
