/*
 * Supplies the fixed list of serial control lines offered for selection, each pairing a display
 * name with a byte id and a flag for output lines.
 */
using System.Collections.Generic;

internal class LineIdentity {
  
  public static List<LineIdentity> lineIdentities() {
    List<LineIdentity> list = new List<LineIdentity>();
    // Placed first with id 0, so the list starts with an entry that selects no line.
    list.Add(new LineIdentity("(None)", 0, false));
    list.Add(new LineIdentity("CD (input)", 129, false));
    list.Add(new LineIdentity("DSR (input)", 134, false));
    list.Add(new LineIdentity("DTR (output)", 4, true));
    list.Add(new LineIdentity("RI (input)", 137, false));
    list.Add(new LineIdentity("RTS (output)", 7, true));
    return list;
    
  }
  
  // get, set
  public string name { get; set; }
  public byte id { get; set; }
  public bool output { get; set; }
  
  private LineIdentity(string name, byte id, bool output) {
    this.name = name;
    this.id = id;
    this.output = output;
  }
  
}
