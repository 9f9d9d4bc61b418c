// Ein Test je Job des Programms: frmMain, wie MainClass es startet, mit seinen eigenen Buttons;
// die Zeilen der Motoren kommen vom Stand-in FishFaceTX auf der Standardausgabe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FishFaceTX;
using Hochregal2b;
using Xunit;

/// <summary>
/// The output of the simulated motors is collected in a fresh writer for each test instance, and
/// Dispose closes any form a test left open so that the next test starts without windows.
/// </summary>
public class JobTests : IDisposable
{
  const string Titel = "ROBO TX Automation : Hochregal 2b";
  const string Ablegen = "Tonne auf Tisch legen, Ready I5";
  readonly StringWriter output = new StringWriter();

  public JobTests() { Console.SetOut(output); }

  public void Dispose()
  {
    // The list is copied first, because closing a form removes it from Application.OpenForms while
    // the loop runs.
    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
  }

  /// <summary>
  /// Reads a private instance field of frmMain by its name, so the tests see the form's own
  /// controls and its FishControl.
  /// </summary>
  static T Get<T>(frmMain f, string name) =>
    (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

  // MainClass.Main; work bekommt das offene Fenster, sobald die Nachrichtenschleife laeuft.
  static frmMain RunMain(Action<frmMain> work)
  {
    frmMain form = null;
    EventHandler idle = null;
    // The handler removes itself before doing anything else, so it runs only on the first idle.
    // work must close or dispose the form, or Main's message loop never returns.
    idle = (s, e) => { Application.Idle -= idle; form = (frmMain)Application.OpenForms[0]; work(form); };
    Application.Idle += idle;
    // The call blocks until Main returns, which is why the form is handed out through the captured
    // variable.
    typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
    return form;
  }

  // Die ESC-Taste, wie die Nachrichtenschleife sie dem Fenster gibt.
  static void Esc(frmMain f) =>
    typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { Keys.Escape });

  /// <summary>
  /// Unlike RunMain there is no message loop here; messages are only handled inside FishControl.Run
  /// while a job is running.
  /// </summary>
  static frmMain Show()
  {
    var f = new frmMain();
    f.Show();
    return f;
  }

  // ACTION; halt() kommt, wenn der Status den ersten Text des Zyklus zum zweiten Mal zeigt.
  // Haelt das nicht an, stoppt der Test den Lauf nach 10 s selbst, statt zu haengen.
  static List<string> Run(frmMain f, string first, Action halt)
  {
    var status = Get<Label>(f, "lblStatus");
    var texts = new List<string>();
    // For the Ablegen job the status reads "--- Bei der Arbeit ---", Ablegen, "Legt die Tonne ab",
    // Ablegen; on that fourth text Ablegen has been seen twice, so halt runs once the first cycle
    // is complete.
    EventHandler seen = (s, e) => { texts.Add(status.Text); if (status.Text == first && texts.Count(t => t == first) == 2) halt(); };
    // A WinForms timer only ticks while messages are handled, here through the DoEvents inside
    // FishControl.Run, so it can stop a run that never halts.
    var guard = new Timer { Interval = 10000 };
    guard.Tick += (s, e) => Get<FishControl>(f, "fc").NotHalt = true;
    guard.Start();
    status.TextChanged += seen;
    // PerformClick returns only when the action handler ends, after HALT or the guard.
    Get<Button>(f, "cmdAction").PerformClick();
    status.TextChanged -= seen;
    guard.Dispose();
    return texts;
  }

  string[] Lines() => output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

  // Die Zeilen des ersten ganzen Zyklus, von Ready bis vor das naechste Ready.
  string[] Cycle() => Lines().SkipWhile(l => l != "U5 true").Skip(1).TakeWhile(l => !l.StartsWith("U5")).ToArray();

  static void AssertReset(frmMain f)
  {
    Assert.True(Get<Button>(f, "cmdAction").Enabled);
    Assert.Equal("&ENDE", Get<Button>(f, "cmdEnde").Text);
    Assert.Equal("--- Auf ein Neues ---", Get<Label>(f, "lblStatus").Text);
    Assert.Equal("Nochmal : ACTION, sonst ENDE oder ESC-Taste", Get<Label>(f, "lblHinweis").Text);
  }

  [Fact]
  public void Start()
  {
    var f = RunMain(form => form.Dispose());
    Assert.Equal(Titel, f.Text);
    Assert.NotNull(f.Icon);
    Assert.Equal("Bereit", Get<Label>(f, "lblStatus").Text);
    Assert.True(Get<RadioButton>(f, "rdoAblegen").Checked);
    Assert.Equal(1, Get<NumericUpDown>(f, "numSpeichern").Value);
    Assert.Equal(1, Get<NumericUpDown>(f, "numHolen").Value);
    Assert.Equal("COM4", Get<TextBox>(f, "txtCom").Text);
    Assert.Equal("&ACTION", Get<Button>(f, "cmdAction").Text);
    Assert.Equal("A&bbrechen", Get<Button>(f, "cmdEnde").Text);
  }

  [Fact]
  public void AblegenAufPlatz3()
  {
    var f = Show();
    var ende = Get<Button>(f, "cmdEnde");
    Get<NumericUpDown>(f, "numSpeichern").Value = 3;
    string running = null;
    // Records the button texts during the run: at that point cmdEnde should read &HALT and ACTION
    // should be disabled.
    var texts = Run(f, Ablegen, () => { running = ende.Text + Get<Button>(f, "cmdAction").Enabled; ende.PerformClick(); });
    Assert.Equal("&HALTFalse", running);
    Assert.Equal(new[] { "--- Bei der Arbeit ---", Ablegen, "Legt die Tonne ab", Ablegen }, texts.Take(4));
    // The homing moves come before the first U5 line, so Cycle leaves them out.
    Assert.Equal(new[] { "M2 left", "M1 0 M3 0" }, Lines().Take(2));
    Assert.Equal(new[] { "M1 0 M3 40", "M2 right", "M1 0 M3 190", "M2 left", "M1 3100 M3 990",
      "M1 3100 M3 1140", "M2 right", "M1 3100 M3 990", "M2 left", "M1 0 M3 0" }, Cycle());
  }

  [Fact]
  public void HolenVonPlatz6()
  {
    var f = Show();
    Get<RadioButton>(f, "rdoHolen").Checked = true;
    Get<NumericUpDown>(f, "numHolen").Value = 6;
    var texts = Run(f, "Tisch leer, Ready I5", () => Get<Button>(f, "cmdEnde").PerformClick());
    Assert.Equal("Holt die Tonne", texts[2]);
    Assert.Equal(new[] { "M1 5000 M3 1900", "M2 right", "M1 5000 M3 2050", "M2 left", "M1 0 M3 220",
      "M2 right", "M1 0 M3 70", "M2 left", "M1 0 M3 0" }, Cycle());
  }

  [Fact]
  public void HaltMitEscUndNochmal()
  {
    var f = Show();
    bool closed = true;
    // Closing during a run must not dispose the form; only ESC, through the form's CancelButton,
    // stops it.
    var texts = Run(f, Ablegen, () => { f.Close(); closed = f.IsDisposed; Esc(f); });
    Assert.False(closed);
    Assert.Equal(2, texts.Count(t => t == Ablegen));
    AssertReset(f);
    // Nach dem HALT bleiben die Motoren stehen, wo sie sind.
    Assert.All(Lines().SkipWhile(l => l != "U5 false").Skip(1), l => Assert.Contains(l, new[] { "M1 0 M3 0", "M2 left" }));
    // The second run checks only the new lines. U5 true there shows that the wait ran to its end,
    // because Connect clears NotHalt.
    int before = Lines().Length;
    Run(f, Ablegen, () => Get<Button>(f, "cmdEnde").PerformClick());
    Assert.Contains("U5 true", Lines().Skip(before));
    AssertReset(f);
  }

  [Fact]
  public void KeinInterface()
  {
    var f = Show();
    Get<TextBox>(f, "txtCom").Text = "";
    string title = null;
    // The test expects a second window with the main title; the timer records its title and closes
    // it so that the run can go on.
    var timer = new Timer { Interval = 50 };
    timer.Tick += (s, e) =>
    {
      foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o != f).ToList()) { title = box.Text; box.Close(); }
    };
    timer.Start();
    // The empty port fails the COMn check in Connect, so nothing moves and halt is never needed.
    Run(f, "", null);
    timer.Stop();
    Assert.Equal(Titel, title);
    Assert.Empty(Lines());
    AssertReset(f);
  }

  [Fact]
  public void Abbrechen()
  {
    bool closed = false;
    // Without a run, cmdEnde disposes the form, and Main then returns.
    RunMain(form => { Get<Button>(form, "cmdEnde").PerformClick(); closed = form.IsDisposed; form.Dispose(); });
    Assert.True(closed);
  }
}
