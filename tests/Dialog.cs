using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using configurator;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs Form1 as Main does, against the stand-in programmer (stubs/), and answers its message
/// boxes in turn.
/// </summary>
internal static class Dialog
{
  /// <summary>
  /// Attaches a new stand-in programmer: the sample state with the given lines after it.
  /// </summary>
  public static string Attach(params string[] lines)
  {
    string path = Path.Combine(Path.GetTempPath(), "programmer-" + Guid.NewGuid().ToString("N") + ".txt");
    string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "programmer.txt");
    File.WriteAllText(path, File.ReadAllText(sample) + string.Join("\n", lines) + "\n");
    Environment.SetEnvironmentVariable("PROGRAMMER_STANDIN", path);
    return path;
  }

  public static int Value(string path, string name)
  {
    return int.Parse(File.ReadAllLines(path).Last(l => l.StartsWith(name + " ")).Split(' ')[1]);
  }

  /// <summary>
  /// Runs the dialog, does the job once it is shown, then closes it; returns the texts of the
  /// message boxes it showed.
  /// </summary>
  public static List<string> Run(Action<Form1> job, params DialogResult[] answers)
  {
    var texts = new List<string>();
    var queue = new Queue<DialogResult>(answers);
    ExceptionDispatchInfo failure = null;
    var form = new Form1();
    var timer = new Timer { Interval = 50 };
    timer.Tick += (s, e) =>
    {
      foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
      {
        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
        box.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
      }
    };
    timer.Start();
    form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
    {
      try
      {
        job(form);
      }
      catch (Exception ex)
      {
        failure = ExceptionDispatchInfo.Capture(ex);
      }
      if (!form.IsDisposed)
        form.Close();
    }));
    Application.Run(form);
    timer.Dispose();
    if (failure != null)
      failure.Throw();
    return texts;
  }

  public static T Find<T>(this Form1 form, string name) where T : Control
  {
    return (T)form.Controls.Find(name, true)[0];
  }

  public static string Text(this Form1 form, string name)
  {
    return form.Find<Control>(name).Text;
  }

  public static void Press(this Form1 form, string name)
  {
    form.Find<Button>(name).PerformClick();
  }
}
