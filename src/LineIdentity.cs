using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class LineIdentity {
  
  public static List<LineIdentity> lineIdentities() {
    List<LineIdentity> list = new List<LineIdentity>();
    // First entry means no line assigned; its output flag is false.
    list.Add(new LineIdentity("(None)", (byte)0, false));
    list.Add(new LineIdentity("CD (input)", (byte)129, false));
    list.Add(new LineIdentity("DSR (input)", (byte)134, false));
    // Only DTR and RTS are outputs; every other entry has output false.
    list.Add(new LineIdentity("DTR (output)", (byte)4, true));
    list.Add(new LineIdentity("RI (input)", (byte)137, false));
    list.Add(new LineIdentity("RTS (output)", (byte)7, true));
    return list;
    
  }
  
  // get, set
  public string name { get; set; }
  public ValueType id { get; set; }
  public bool output {
    // U1 marshals the flag as a single byte in native calls.
    [return: MarshalAs(UnmanagedType.U1)] get;
    [param: MarshalAs(UnmanagedType.U1)] set;
  }
  
  private LineIdentity(string name, byte id, [MarshalAs(UnmanagedType.U1)] bool output) {
    this.name = name;
    this.id = id;
    this.output = output;
  }
  
}
