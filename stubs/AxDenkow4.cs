// Stand-in for the LED board's control library (ActiveX control AxDenkow4): no board is attached,
// so what it would show or write on the board goes to standard output.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Denkow4Lib;

namespace AxDenkow4Lib
{
    public class AxDenkow4 : Control
    {
        // Dot columns written to the EEPROM at each step of the write.
        private const int linesPerStep = 8;

        private bool running = false;
        private readonly List<string> romMessages = new List<string>();
        private int romLines = 0;
        private readonly Timer romTimer = new Timer();

        public bool Scroll { get; set; }
        public bool Async { get; set; }
        public int Repeat { get; set; }
        public int ClearBeforeShow { get; set; }
        public bool ThrowError { get; set; }
        public string ErrorMessage { get; private set; }
        public string Version { get { return "Denkow4 stand-in 1.0"; } }
        public string FirmwareVersion { get; private set; }
        public int LineTotal { get; private set; }
        public int LineComplete { get; private set; }

        public event EventHandler DispStateChanged;

        public AxDenkow4()
        {
            ErrorMessage = "";
            FirmwareVersion = "";
            romTimer.Interval = 50;
            romTimer.Tick += new EventHandler(romTimer_Tick);
        }

        public bool IsRunning() { return running; }

        // Shows a DenkowMessage or a DenkowBitmap. Shown asynchronously and repeated, it runs
        // until Clear().
        public void ShowMessage(object message)
        {
            uint length = message is DenkowBitmap ? ((DenkowBitmap)message).width : ((DenkowMessage)message).GetLength();
            Console.WriteLine("ShowMessage: {0} dots, scroll={1}, repeat={2}, async={3}", length, Scroll, Repeat, Async);
            Console.WriteLine(message);
            if (Async && Repeat != 0) setRunning(true);
        }

        public void Clear() { setRunning(false); }

        public void Cancel() { setRunning(false); }

        public bool ComTest()
        {
            FirmwareVersion = "Denkow4 firmware stand-in 1.0";
            return true;
        }

        public void RomRestart() { Console.WriteLine("RomRestart: the board restarts"); }

        // Takes one message for the next EEPROM write.
        public void AddRomMessage(DenkowMessage message, bool scroll, bool repeat, bool wait)
        {
            romMessages.Add(string.Format("{0} dots, scroll={1}, repeat={2}, wait={3}: {4}",
                message.GetLength(), scroll, repeat, wait, message));
            romLines += (int)message.GetLength();
        }

        // Writes the messages taken by AddRomMessage, a step at each tick of the timer.
        public void RomWrite()
        {
            foreach (string s in romMessages) Console.WriteLine("RomWrite: " + s);
            romMessages.Clear();
            LineTotal = romLines;
            LineComplete = romLines = 0;
            romTimer.Start();
            setRunning(true);
        }

        private void romTimer_Tick(object sender, EventArgs e)
        {
            if (LineComplete < LineTotal)
            {
                LineComplete = Math.Min(LineComplete + linesPerStep, LineTotal);
                if (DispStateChanged != null) DispStateChanged(this, EventArgs.Empty);
            }
            else
                setRunning(false);
        }

        private void setRunning(bool b)
        {
            if (!b) romTimer.Stop();
            if (running == b) return;
            running = b;
            if (DispStateChanged != null) DispStateChanged(this, EventArgs.Empty);
        }
    }
}
