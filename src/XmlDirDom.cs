/*
 * Reads a folder path and an output file name from the command line, builds an XML document
 * listing the folder's immediate subdirectories, and saves it to that file. The document holds a
 * declaration, a comment naming the folder, and a root element with path and count attributes.
 * Each child element records one subdirectory's name and creation time. Any exception, including
 * missing arguments, prints the usage line and the exception message.
 */
using System;
using System.IO;
using System.Xml;

class XmlDirDom {
    public static void Main(String[] args){
        try {

        // Sestavit objekt obsahující obsah požadovaného root adresáře
        string folder = args[0];
        // Fewer than two arguments makes this indexing throw, which lands in the catch below.
        string file = args[1];

        DirectoryInfo directory = new DirectoryInfo(folder);

        // Vybudovat XmlDocument a sestavit jeho strukturu
        XmlDocument xmlDocument = new XmlDocument();

        // Přidat XMLDeklaraci a komentář vysvětlující obsah
        XmlNode xmlNode = xmlDocument.CreateXmlDeclaration("1.0", "", "");
        xmlDocument.AppendChild(xmlNode);

        xmlNode = xmlDocument.CreateComment(" Content of the \"" + folder + "\" folder ");
        xmlDocument.AppendChild(xmlNode);

        // Root and child elements use prefix d bound to urn:sample-e, while their attributes carry
        // no namespace.
        XmlNode root = xmlDocument.CreateElement("d", "folders", "urn:sample-e");
        XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("path");
        xmlAttribute.Value = folder;
        root.Attributes.SetNamedItem(xmlAttribute);
        xmlAttribute = xmlDocument.CreateAttribute("count");
        // The count covers immediate subdirectories only, not files or nested folders.
        xmlAttribute.Value = directory.GetDirectories().Length.ToString();
        root.Attributes.SetNamedItem(xmlAttribute);

        // Naplnit strukturu Xml Document
        foreach (DirectoryInfo di in directory.GetDirectories()) {
            xmlNode = xmlDocument.CreateElement("d", "folder", "urn:sample-e");
            xmlAttribute = xmlDocument.CreateAttribute("name");
            xmlAttribute.Value = di.Name;
            xmlNode.Attributes.SetNamedItem(xmlAttribute);
            xmlAttribute = xmlDocument.CreateAttribute("created");
            // ToString uses the current culture, so the date format depends on the machine's
            // settings.
            xmlAttribute.Value = di.CreationTime.ToString();
            xmlNode.Attributes.SetNamedItem(xmlAttribute);
            root.AppendChild(xmlNode);
            xmlNode.InnerText="Content of " + di.Name;
        }

        // Přidat strom Xml do dokumentu
        xmlDocument.AppendChild(root);

        // Uložit celou strukturu do souboru
        xmlDocument.Save(file);

        System.Console.WriteLine("File \"" + file + "\" created.");
        } catch (Exception e){
            System.Console.WriteLine("Usage: xmldomdirs <path> <filename>");
            System.Console.WriteLine("Error occurred: " + e.Message);
        }
    }
}
