/*
 * Tests InstallDetails without the wizard. They cover parsing the version XML into variants,
 * recognising the installed variant from file names, sizes and MD5 sums, and moving setup registry
 * keys aside and back. They also cover expanding option placeholders and removing Start Menu
 * entries a setup adds. Several tests write under HKEY_LOCAL_MACHINE and into new temp folders, so
 * they need the rights to do so.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Win32;
using TorreTor;
using Xunit;

public class InstallDetailsTests
{
    /// <summary>
    /// Besides two full variants, the XML holds one with an empty name, one without swversion and a
    /// zero-size leer.mul, which the first test expects Read to leave out.
    /// </summary>
    const string Versions =
        "<setup date='2009-05-01' version='12'>" +
        "<uoversion name='UO 7' swversion='7.0.1'>" +
        "<file name='client.exe' size='100' md5='aa' dest='.'/><file name='Map0.mul' size='50' md5='bb' dest='.'/>" +
        "<file name='leer.mul' size='0' md5='cc' dest='.'/><reg name='{UO-7}'/></uoversion>" +
        "<uoversion name='UO 6' swversion='6.0.5'><file name='Client.exe' size='90' md5='dd' dest='.'/></uoversion>" +
        "<uoversion name='' swversion='5.0'/><uoversion name='UO 4'/></setup>";

    /// <summary>
    /// Passing null for the form lets InstallDetails be built without a MainForm.
    /// </summary>
    static InstallDetails ReadVersions()
    {
        InstallDetails id = new InstallDetails(null);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(Versions);
        id.Uovl.Read(doc);
        return id;
    }

    /// <summary>
    /// Each call makes a new empty folder with a random name under the temp path.
    /// </summary>
    static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void ReadTakesVariantsWithNameAndVersionAndTheirFiles()
    {
        UltimaOnlineVariantList uovl = ReadVersions().Uovl;
        Assert.Equal("2009-05-01", uovl.Xmldate);
        Assert.Equal("12", uovl.Xmlversion);
        // Read keeps only UO 7 and UO 6, in document order.
        Assert.Equal(new[] { "UO 7", "UO 6" }, uovl.Liste.Select(v => v.Name));
        Assert.Equal("6.0.5", uovl.Liste[1].Version);
        // File names come back upper-cased, and leer.mul, with size 0, is dropped.
        Assert.Equal(new[] { "CLIENT.EXE", "MAP0.MUL" }, uovl.Liste[0].Liste.Select(f => f.Name));
        Assert.Equal(new[] { "{UO-7}" }, uovl.Liste[0].Registry);
        // UO 6's Client.exe upper-cases to CLIENT.EXE as well, so Files lists that name once.
        Assert.Equal(new[] { "CLIENT.EXE", "MAP0.MUL" }, uovl.Files);
    }

    [Fact]
    public void InstalledVersionIsFoundWhenAllItsFilesMatch()
    {
        UltimaOnlineVariantList uovl = ReadVersions().Uovl;
        // Size 90 matches UO 6's Client.exe despite the different case; with no MD5 given, only
        // name and size are compared.
        Assert.True(uovl.IsFileInList("client.EXE", 90));
        Assert.False(uovl.IsFileInList("client.exe", 91));
        // Size 100 fits UO 7's client.exe, but MD5 dd belongs to UO 6, so nothing matches.
        Assert.False(uovl.IsFileInList("client.exe", 100, "dd"));
        Assert.True(uovl.IsFileInList("client.exe", 100, "aa"));
        // One matching file is not enough: UO 7 becomes Ok, and is returned by GetFoundVersion,
        // only once MAP0.MUL matches too.
        Assert.False(uovl.Liste[0].Ok);
        Assert.Null(uovl.GetFoundVersion());
        Assert.True(uovl.IsFileInList("map0.mul", 50, "bb"));
        Assert.Same(uovl.Liste[0], uovl.GetFoundVersion());
        // CopySize sums the variant's file sizes: 100 for CLIENT.EXE plus 50 for MAP0.MUL gives
        // 150.
        Assert.Equal(150, uovl.Liste[0].CopySize);
    }

    [Fact]
    public void RegistryIsHiddenAndRestored()
    {
        // A 64-bit process writes the 32-bit uninstall view under Wow6432Node; {{UO-7}} formats to
        // the braced name from the XML.
        string uninstall = string.Format(@"SOFTWARE\{0}Microsoft\Windows\CurrentVersion\Uninstall\{{UO-7}}", IntPtr.Size == 8 ? @"Wow6432Node\" : "");
        RegistryKey hklm = Registry.LocalMachine;
        // These keys stand for an earlier install; creating them under HKLM needs administrator
        // rights.
        hklm.CreateSubKey(uninstall).SetValue("DisplayName", "alt");
        hklm.CreateSubKey(@"SOFTWARE\Origin Worlds Online\Ultima Online\1.0").SetValue("ExePath", "alt.exe");
        InstallDetails id = ReadVersions();

        // Hiding moves both keys, with their values, under SOFTWARE\Zennonor\Install, so the setup
        // sees no earlier install.
        id.DeactiveRegistry();
        Assert.Null(hklm.OpenSubKey(uninstall));
        Assert.Null(hklm.OpenSubKey(@"SOFTWARE\Origin Worlds Online"));
        Assert.Equal("alt", hklm.OpenSubKey(@"SOFTWARE\Zennonor\Install\{UO-7}").GetValue("DisplayName"));
        Assert.Equal("alt.exe", hklm.OpenSubKey(@"SOFTWARE\Zennonor\Install\Origin Worlds Online\Ultima Online\1.0").GetValue("ExePath"));

        // A value written while the keys are hidden stands for what the setup itself adds;
        // restoring must discard it.
        hklm.CreateSubKey(uninstall).SetValue("Neu", "neu");
        // The UO 7 variant, whose reg entry is {UO-7}, is selected before restoring.
        id.Uov = id.Uovl.Liste[0];
        id.ReactivateRegistry();
        Assert.Null(hklm.OpenSubKey(uninstall).GetValue("Neu"));
        Assert.Equal("alt", hklm.OpenSubKey(uninstall).GetValue("DisplayName"));
        Assert.Equal("alt.exe", hklm.OpenSubKey(@"SOFTWARE\Origin Worlds Online\Ultima Online\1.0").GetValue("ExePath"));
        // After restoring, the copy under Zennonor\Install is gone.
        Assert.Null(hklm.OpenSubKey(@"SOFTWARE\Zennonor\Install\{UO-7}"));
    }

    [Fact]
    public void OptionsAreReadWithPlaceholdersFilled()
    {
        string source = TempDir();
        File.WriteAllText(Path.Combine(source, "a.txt"), "a");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "b");
        InstallDetails id = ReadVersions();
        id.Uov = id.Uovl.Liste[1];
        id.DestDir = "/uo";
        id.OptionsDoc.LoadXml("<options><start name='%DESTDIR%/client-%UOVERSION%-%PROGVERSION%-%XMLVERSION%-%XMLDATE%.exe'/>" +
            "<copy><dir name='" + source + "' dest='%DESTDIR%/%UOVERSION%'/></copy></options>");

        // Each placeholder is filled: %DESTDIR% with /uo, %UOVERSION% with 6.0.5, %PROGVERSION%
        // with 3.5.0, %XMLVERSION% with 12 and %XMLDATE% with 2009-05-01.
        Assert.Equal("/uo/client-6.0.5-3.5.0-12-2009-05-01.exe", id.StartProgramm);
        // b.txt sits in sub but maps to /uo/6.0.5/b.txt, so a dir entry collects files recursively
        // into one flat destination folder.
        Assert.Equal(new[] { "/uo/6.0.5/a.txt", "/uo/6.0.5/b.txt" }, id.CopyFiles.Values.OrderBy(v => v));
        // The keys are the source files, compared here by Name.
        Assert.Equal(new[] { "a.txt", "b.txt" }, id.CopyFiles.Keys.Select(f => f.Name).OrderBy(n => n));
    }

    [Fact]
    public void StartMenuLosesOnlyTheSetupsEntriesAndTheFoldersTheyLeaveEmpty()
    {
        string startMenu = TempDir();
        // Points the machine-wide Common Start Menu value, which Helper.AllUsersStartMenu reads,
        // at the temp folder.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Common Start Menu", startMenu);
        string accessories = Path.Combine(startMenu, "Programs", "Zubehör");
        Directory.CreateDirectory(accessories);
        File.WriteAllText(Path.Combine(accessories, "Editor.lnk"), "");
        InstallDetails id = new InstallDetails(null);
        // The snapshot is taken before the simulated setup adds its entries.
        id.ReadStartMenu();

        // The setup adds a nested folder of its own and a shortcut inside the existing Zubehör
        // folder.
        string setupFolder = Path.Combine(startMenu, "Programs", "Ultima Online", "Tools");
        Directory.CreateDirectory(setupFolder);
        File.WriteAllText(Path.Combine(setupFolder, "Ultima Online.lnk"), "");
        File.WriteAllText(Path.Combine(accessories, "Ultima Online.lnk"), "");
        id.RemoveNewItemsInStartMenu();

        // The whole Ultima Online tree goes, because folders left empty by the removal are deleted
        // too.
        Assert.False(Directory.Exists(Path.Combine(startMenu, "Programs", "Ultima Online")));
        // Editor.lnk, present at snapshot time, is the only file left.
        Assert.Equal(new[] { Path.Combine(accessories, "Editor.lnk") }, Directory.GetFiles(startMenu, "*", SearchOption.AllDirectories));
    }
}
