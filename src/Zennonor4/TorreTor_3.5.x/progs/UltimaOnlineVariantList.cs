/*
 * Loads the setup XML into a list of Ultima Online variants, each with its expected files and
 * registry keys, and records the setup date and version. Files found on disk are then checked
 * against the list: the three-argument IsFileInList marks matching entries Ok, and GetFoundVersion
 * afterwards returns the first variant whose files all matched. Files gathers every distinct
 * upper-cased file name across all variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace TorreTor
{
    public class UltimaOnlineVariantList
    {
        private string xmldate;
        public string Xmldate
        {
            get { return xmldate; }
            set { xmldate = value; }
        }
        private string xmlversion;
         public string Xmlversion
        {
            get { return xmlversion; }
            set { xmlversion = value; }
        }

        private List<UltimaOnlineVariant> liste = new List<UltimaOnlineVariant>();
        public List<UltimaOnlineVariant> Liste
        {
            get { return liste; }
            set { liste = value; }
        }

        /// <summary>
        /// Distinct upper-cased names from every variant, added in the order first seen.
        /// </summary>
        private List<string> files = new List<string>();
        public List<string> Files
        {
             get { return files; }
        }

        public void Read(XmlDocument doc)
        {
            // Looks for setup as the document's root element; without it, date and version keep
            // their earlier values.
            XmlElement setup = doc.SelectSingleNode("setup") as XmlElement;
            if( setup != null )
            {
                xmldate    = setup.GetAttribute("date");
                xmlversion = setup.GetAttribute("version");
            }
            // Only the variant list is reset; Files keeps names from any earlier Read.
            liste.Clear();
            XmlNodeList xnl = doc.GetElementsByTagName("uoversion");
            foreach( XmlElement uo in xnl )
            {
                if( uo != null )
                {
                    string name       = uo.GetAttribute("name");
                    string swVersion  = uo.GetAttribute("swversion");
                    // A uoversion without a name or swversion is skipped together with all its
                    // children.
                    if( name != string.Empty && swVersion != string.Empty )
                    {
                        UltimaOnlineVariant uov = new UltimaOnlineVariant(name, swVersion);
                        liste.Add( uov );

                        foreach ( XmlNode node in uo.ChildNodes )
                        {
                             if( node is XmlElement )
                             {
                                 XmlElement file = (XmlElement)node;
                                 if (file != null)
                                 {
                                     if (file.Name == "file")
                                     {
                                         // Names are upper-cased so that lookups can ignore case.
                                         string f_name   = file.GetAttribute("name").ToUpper();
                                         // A missing or non-numeric size throws here and stops the
                                         // whole read.
                                         Int64  f_size   = Int64.Parse(file.GetAttribute("size"));
                                         // An entry with an empty name or a size of zero or less
                                         // is dropped.
                                         if( f_name != string.Empty && f_size > 0 )
                                         {
                                             if( false == files.Contains(f_name) )
                                                 files.Add(f_name);
                                             string f_md5    = file.GetAttribute("md5");
                                             string f_dest   = file.GetAttribute("dest");
                                             uov.Liste.Add(new UltimaOnlineFile(f_name, f_md5, f_dest, f_size));
                                         }
                                     }
                                     else if (file.Name == "reg")
                                     {
                                               // Elements other than file and reg are ignored.
                                               uov.Registry.Add(file.GetAttribute("name"));
                                     }
                                 }
                             }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first fully matched variant in document order, or null. It relies on the
        /// three-argument IsFileInList having already been called for the files on disk.
        /// </summary>
        public UltimaOnlineVariant GetFoundVersion()
        {
            foreach (UltimaOnlineVariant uo in liste)
            {
                    if (uo.Ok)
                        return uo;
            }
            return null;
        }

        public bool IsFileInList( string name, Int64 size )
        {
            // Only the query is upper-cased, since stored names already are; size has to match
            // exactly.
            string searchString = name.ToUpper();
            foreach( UltimaOnlineVariant uo in liste )
            {
                 foreach( UltimaOnlineFile uof in uo.Liste )
                 {
                      if( uof.Size == size && uof.Name == searchString )
                          return true;
                 }
            }
            return false;
        }
        //  Name & Size & Md5 muss passen
        public bool IsFileInList(string name, Int64 size, string md5)
        {
            string searchString = name.ToUpper();
            bool isFileInList = false;
            foreach (UltimaOnlineVariant uo in liste)
            {
                foreach (UltimaOnlineFile uof in uo.Liste)
                {
                    if (uof.Size == size && uof.Name == searchString && uof.Md5 == md5)
                    {
                        isFileInList = true;
                        uof.Ok = true;
                    }
                }
            }
            return isFileInList;
        }
    }
}
