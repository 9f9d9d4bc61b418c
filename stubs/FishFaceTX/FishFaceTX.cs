// Stand-in for the FishFaceTX library (ROBO TX API): simulates the ROBO TX controller with the
// Hochregal model and prints on standard output what the motors and inputs do.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FishFaceTX
{
  public enum Ctr { C1 }
  public enum Mot { M1, M2, M3 }
  public enum Unv { U2, U4, U5 }

  public class FishFaceException : Exception
  {
    public FishFaceException(string message) : base(message) { }
  }

  public class FishControl
  {
    static readonly DialogKeys dialogKeys = new DialogKeys();
    bool connected;
    /// <summary>Set by the program on HALT: every move and wait stops where it stands.</summary>
    public bool NotHalt;

    // The simulated controller answers on a serial port COMn only.
    public void Connect(string port)
    {
      if (!Regex.IsMatch(port ?? "", @"^COM\d+$"))
        throw new FishFaceException("Keine Verbindung zum Interface an Port '" + port + "'");
      connected = true;
      NotHalt = false;
    }

    public void DisConnect() { connected = false; }

    public bool Finish()
    {
      DoEvents();
      return NotHalt;
    }

    // Mono's Application.DoEvents hands key messages straight to the focused control, without the
    // PreProcessMessage step of a message loop, so the form never sees dialog keys such as ESC for
    // its CancelButton; the filter gives them that step.
    static void DoEvents()
    {
      Application.AddMessageFilter(dialogKeys);
      Application.DoEvents();
      Application.RemoveMessageFilter(dialogKeys);
    }

    class DialogKeys : IMessageFilter
    {
      public bool PreFilterMessage(ref Message m)
      {
        Control c = m.Msg == 0x100 || m.Msg == 0x104 ? Control.FromHandle(m.HWnd) : null;	// WM_KEYDOWN, WM_SYSKEYDOWN
        return c != null && c.PreProcessMessage(ref m);
      }
    }

    // Lets ms milliseconds of simulated time pass, handing the time gone to tick and handling the
    // window's messages; stops on NotHalt. True when the whole time has passed.
    internal bool Run(long ms, Action<long> tick)
    {
      if (!connected) throw new FishFaceException("Interface nicht verbunden");
      var clock = Stopwatch.StartNew();
      long t = 0;
      while (t < ms && !NotHalt)
      {
        DoEvents();
        Thread.Sleep(1);
        t = Math.Min(clock.ElapsedMilliseconds, ms);
        tick(t);
      }
      return t >= ms;
    }
  }

  public class RobData
  {
    internal Mot Motor;
    internal int MaxPos, Pos;
    public RobData(Mot motor, int maxPos) { Motor = motor; MaxPos = maxPos; }
  }

  /// <summary>Encoder motors that run together, 10 pulses a millisecond.</summary>
  public class RobMotors
  {
    FishControl fc;
    RobData[] motors;

    public RobMotors(FishControl fc, Ctr ctr, params RobData[] motors)
    {
      this.fc = fc;
      this.motors = motors;
    }

    // Back to the end switches, where the positions count from 0.
    public void MoveHome() { MoveTo(new int[motors.Length]); }

    public void MoveTo(params int[] targets)
    {
      int[] from = motors.Select(m => m.Pos).ToArray();
      int[] to = motors.Select((m, i) => Math.Max(0, Math.Min(m.MaxPos, targets[i]))).ToArray();
      int way = from.Select((p, i) => Math.Abs(to[i] - p)).Max();
      fc.Run((way + 9) / 10, t =>
      {
        for (int i = 0; i < motors.Length; i++)
          motors[i].Pos = from[i] + Math.Sign(to[i] - from[i]) * (int)Math.Min(Math.Abs(to[i] - from[i]), t * 10);
      });
      Console.WriteLine(string.Join(" ", motors.Select(m => m.Motor + " " + m.Pos)));
    }

    public void MoveDelta(params int[] deltas)
    {
      MoveTo(motors.Select((m, i) => m.Pos + deltas[i]).ToArray());
    }
  }

  /// <summary>A motor between two end switches; a travel from end to end takes 0.2 s.</summary>
  public class LimitedMotor
  {
    FishControl fc;
    Mot motor;
    string end;		// "left", "right", or null between the switches

    public LimitedMotor(FishControl fc, Ctr ctr, Mot motor, Unv left, Unv right)
    {
      this.fc = fc;
      this.motor = motor;
    }

    public void MoveLeft() { Move("left"); }
    public void MoveRight() { Move("right"); }

    void Move(string to)
    {
      if (end != to && fc.Run(200, t => end = null)) end = to;
      Console.WriteLine(motor + " " + (end ?? "between"));
    }
  }

  /// <summary>An input that the simulated operator presses half a second after the wait begins.</summary>
  public class PushButton
  {
    FishControl fc;
    Unv input;

    public PushButton(FishControl fc, Ctr ctr, Unv input)
    {
      this.fc = fc;
      this.input = input;
    }

    public void WaitForTrue()
    {
      bool pressed = fc.Run(500, t => { });
      Console.WriteLine(input + " " + pressed.ToString().ToLower());
    }
  }
}
