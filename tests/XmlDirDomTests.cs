/*
 * Tests a console program by calling XmlDirDom.Main with given arguments and capturing what it
 * prints. One test makes a temporary folder with two subfolders and checks the XML file the
 * program writes there; the other passes no arguments and checks the usage and error text.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

public class XmlDirDomTests {
    static string Run(params string[] args){
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console.SetOut swaps output for the whole process, so the finally block restores the
        // real writer even if Main throws.
        Console.SetOut(output);
        try {
            XmlDirDom.Main(args);
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void WritesSubfoldersToXmlFile(){
        string folder = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(folder, "a"));
        Directory.CreateDirectory(Path.Combine(folder, "b"));
        string file = Path.Combine(folder, "dirs.xml");

        Assert.Equal("File \"" + file + "\" created.", Run(folder, file).Trim());

        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(file);
        XmlElement root = xmlDocument.DocumentElement;
        Assert.Equal("urn:sample-e", root.NamespaceURI);
        // Expects "2" because exactly two subfolders, a and b, were created.
        Assert.Equal("2", root.GetAttribute("count"));
        // Sorting by name keeps the assertions independent of directory enumeration order.
        XmlElement[] children = root.ChildNodes.Cast<XmlElement>().OrderBy(e => e.GetAttribute("name")).ToArray();
        Assert.Equal(new[] { "a", "b" }, children.Select(e => e.GetAttribute("name")));
        Assert.Equal(new[] { "Content of a", "Content of b" }, children.Select(e => e.InnerText));
        Assert.All(children, e => Assert.Equal("urn:sample-e", e.NamespaceURI));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void MissingArgumentsPrintUsage(){
        string output = Run();
        Assert.Contains("Usage: xmldomdirs <path> <filename>", output);
        Assert.Contains("Error occurred:", output);
    }
}
