using System;
using System.IO;
using System.Reflection;
using CrtImplementationDetails;
using Xunit;

public unsafe class ModuleTests
{
  [Fact]
  public void SettingsWrittenAreReadBack()
  {
    string path = Dialog.Attach();
    Programmer* p = Module1.openProgrammer();
    Module1.copyFromProgrammerToMemory(p);
    Assert.Equal("00A1-B2C3", Module1.getSerialNumber(p));
    Assert.Equal(154, p->targetVccMeasuredMaximum);
    p->targetVccMinimum = 100;
    p->softwareVersionMinor = 0x21;
    Module1.copyFromMemoryToProgrammer(p);
    Assert.Equal(100, Dialog.Value(path, "targetVccMinimum"));
    p->targetVccMinimum = 0;
    p->softwareVersionMinor = 0;
    Module1.copyFromProgrammerToMemory(p);
    Assert.Equal(100, p->targetVccMinimum);
    Assert.Equal(0x21, p->softwareVersionMinor);
    Module1.delete(p);
  }

  [Fact]
  public void RequestsToAnUnpluggedProgrammerThrow()
  {
    string path = Dialog.Attach();
    IntPtr p = (IntPtr)Module1.openProgrammer();
    File.Delete(path);
    Assert.Contains("Unable to read", Assert.Throws<Exception>(() => Module1.getSerialNumber((Programmer*)p)).Message);
    Assert.Contains("Unable to write", Assert.Throws<Exception>(() => Module1.copyFromMemoryToProgrammer((Programmer*)p)).Message);
    Assert.Contains("No programmer was found", Assert.Throws<Exception>(() => (IntPtr)Module1.openProgrammer()).Message);
    Module1.delete((Programmer*)p);
  }

  [Fact]
  public void ExitReleasesAProgrammerStillHeld()
  {
    Dialog.Attach();
    Module1.gcpProgrammer = Module1.openProgrammer();
    typeof(ModuleUninitializer).GetMethod("SingletonDomainUnload", BindingFlags.NonPublic | BindingFlags.Instance)
      .Invoke(ModuleUninitializer._ModuleUninitializer, new object[] { null, EventArgs.Empty });
    Assert.True(Module1.gcpProgrammer == null);
  }
}
