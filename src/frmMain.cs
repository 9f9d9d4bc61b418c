using System;
using System.Windows.Forms;

using FishFaceTX;		// ROBO TX API

//***************************************************
//
//		Hochregal 2b mit Stapel-Magazin mit 6 Paletten-Plätze
//
//		Hauptmodul  Hochregal2b        
//		Unterprogramm frmMain.cs
//
//***************************************************
namespace Hochregal2b
{
  public partial class frmMain : Form
    {
	
	/// <summary>
	/// Controller passed to every device below; cmdAction_Click connects and disconnects it.
	/// </summary>
	FishControl fc = new FishControl();
	RobMotors ArmTurm;			// Horizontal-Verfahr-Gruppe Arm-Turm
	LimitedMotor Gabel;			// Palette-Holen-Motor mit Endlagen-Anzeige
	PushButton Ready;			// Signal-Eingang, ob bereit
	/// <summary>
	/// One row per slot, row = slot number minus 1, columns are the two ArmTurm targets; slot 3
	/// uses row 2, {3100, 990}.
	/// </summary>
	int [,] PosListe;
	
	public frmMain()
        {
          InitializeComponent();
	  ArmTurm = new RobMotors(fc,Ctr.C1,new RobData(Mot.M1,5200), new RobData(Mot.M3,2500));
	  Gabel = new LimitedMotor(fc,Ctr.C1,Mot.M2,Unv.U2,Unv.U4);
	  Ready = new PushButton(fc,Ctr.C1,Unv.U5);
	  PosListe = new int[6,2] {{ 3100,40   },{ 5000,40   },
	                           { 3100,990  },{ 5000,990  },
	                           { 3100,1900 },{ 5000,1900 }  } ; 
        }

      private void cmdAction_Click(object sender, EventArgs e)
      {
	try
	{
          // Runs before the UI switches to HALT, but finally still resets the UI if Connect
          // throws.
          fc.Connect(txtCom.Text);	// Interface-Verbindung aufbauen
	  cmdAction.Enabled=false;
	  // This text also marks the running state; cmdEnde_Click and formClosing compare against
	  // exactly "&HALT".
	  cmdEnde.Text="&HALT";
          lblStatus.Text = "--- Bei der Arbeit ---";
	  lblHinweis.Text = "--- Ende : HALT-Button oder ESC-Taste ---";

	  Action(); 
	}
	catch(FishFaceException mex)
	{
	   MessageBox.Show(mex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
	finally
	{
	  // Runs after success, a caught FishFaceException, or any other exception passing through.
	  fc.DisConnect();		// Interface-Verbindung abbauen   
	  cmdAction.Enabled=true;  
	  cmdEnde.Text="&ENDE";
          lblStatus.Text = "--- Auf ein Neues ---";
	  lblHinweis.Text = "Nochmal : ACTION, sonst ENDE oder ESC-Taste";
	  cmdAction.Focus();
	}
      }


      //***************************************************
	// Workflow
	//***************************************************
      private void Action()
      { Gabel.MoveLeft();			// Gabel zurueck	
        // Fork is retracted first so the arm homes with the fork in.
        ArmTurm.MoveHome();

        // Body runs at least once before fc.Finish() is checked; mode and slot are read again on
        // every pass.
        do
        { if(rdoAblegen.Checked)		// Tonne ablegen
           { lblStatus.Text = "Tonne auf Tisch legen, Ready I5";
             Ready.WaitForTrue();		// auf Ready I5 warten
             lblStatus.Text = "Legt die Tonne ab";
             Ablegen(numSpeichern.Value);	// Tonne ablegen
           }
          else				// Tonne holen
           { lblStatus.Text = "Tisch leer, Ready I5";
             Ready.WaitForTrue();
             lblStatus.Text = "Holt die Tonne";
             Holen(numHolen.Value);
           }
          ArmTurm.MoveHome();
        } while (!fc.Finish());
      }


      //***************************************************
	// Fahren von Abladepos zum Magaz.-Platz, mit Palette holen und Rueckfahr
	//***************************************************
      private void Holen(decimal HolPos)
      { int pos = (int)HolPos-1;	// Magaz.Pos.
        ArmTurm.MoveTo(PosListe[pos,0],PosListe[pos,1]);	// H.O.Position
        // Fork goes out before the 150 lift so it is under the pallet.
        Gabel.MoveRight();		  // rechts = Baseline ausfahren
        ArmTurm.MoveDelta(0,150);	  // zur Tonne fahren
        Gabel.MoveLeft();		  // Gabel zurueck
        ArmTurm.MoveTo(0,220);		  // mitnehmen
        Gabel.MoveRight();		  // rechts = Baseline ausfahren
        // Ends at (0,70): 220 minus 150.
        ArmTurm.MoveDelta(0,-150);	  // rueckfahren in die H.O.Position
        Gabel.MoveLeft();		  // Gabel zurueck
      }


      //***************************************************
	// Ablegen von Gabelposition, ab auf Strecke, aufs Magazin,
	// ab auf Strecke, mit Pal greifen, 
	// Magazinplatz definieren
      //***************************************************
      private void Ablegen(decimal ZielPos)
      {	ArmTurm.MoveTo(0,40);	  	// Position zum Ablegen
        Gabel.MoveRight();		// Gabel ausfahren
        // Lift from 40 to 190 takes the barrel off the table.
        ArmTurm.MoveDelta(0,150);	// ablegen auf Strecke
        Gabel.MoveLeft();		// Gabel einfahren

        int p = (int)ZielPos-1;	
        ArmTurm.MoveTo(PosListe[p,0],PosListe[p,1]);
        // Slot height plus 150 clears the slot before the fork extends.
        ArmTurm.MoveDelta(0,150);	// zum ablegen auf Magazin
        Gabel.MoveRight();              // rechts = Baseline ausfahren
        ArmTurm.MoveDelta(0,-150);	// rueckfahren in die H.O.Position
        Gabel.MoveLeft();		  // Gabel zurueck
      }


//*********************************************************************
//*
//*
//*        ENDE
//*
//*
//*********************************************************************
 
      private void cmdEnde_Click(object sender, EventArgs e)
      {
	// Stops the loop in Action; the form stays open.
	if(cmdEnde.Text == "&HALT") fc.NotHalt = true;
	else Close();
      }

      private void formClosing(object sender, FormClosingEventArgs e)
      {
	// Blocks closing while a cycle is running.
	if(cmdEnde.Text == "&HALT") e.Cancel = true;	// Schliessen nicht moeglich
      }
    }
}
