/*
 * Lists the supported clock rates as name and SCK duration byte pairs, and maps any duration byte
 * onto one of the listed values.
 */
using System.Collections.Generic;

internal class IspFrequency {
  
  public static List<IspFrequency> supportedFrequencies() {
    List<IspFrequency> list = new List<IspFrequency>();
    list.Add(new IspFrequency("2000 kHz", 0));
    list.Add(new IspFrequency("1500 kHz", 1));
    list.Add(new IspFrequency("750 kHz", 2));
    list.Add(new IspFrequency("200 kHz", 3));
    list.Add(new IspFrequency("4.0 kHz", 38));
    list.Add(new IspFrequency("1.5 kHz", 254));
    return list;
  }
  
  public static byte convertToStandardSckDuration(byte sckDuration) {
    switch (sckDuration) {
      case 0:
        return 0;
      case 1:
        return 1;
      case 2:
        return 2;
      case 3:
        return 3;
      default:
        // Values 4 through 38 become 38 and larger values become 254. For example, 10 and 38 give
        // 38, while 39 and 200 give 254, so every result appears in supportedFrequencies.
        return sckDuration > 38 ? (byte)254 : (byte)38;
    }
  }
  
  // get, set
  public string name { get; set; }
  public byte sckDuration { get; set; }
  
  private IspFrequency(string name, byte sckDuration) {
    this.name = name;
    this.sckDuration = sckDuration;
  }
  
}
