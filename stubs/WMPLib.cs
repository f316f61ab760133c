// Stand-in for the Windows Media Player COM library (WMPLib), which is not available outside
// Windows. It keeps the player's state (URL, playing or stopped, loop mode) and raises its events,
// but makes no sound: each play, stop and loop change is written as one line to standard error.
using System;
using System.IO;

namespace WMPLib
{
    public delegate void MediaErrorEventHandler(object pMediaObject);
    public delegate void PlayStateChangeEventHandler(int NewState);

    public class WindowsMediaPlayer
    {
        const int stanZatrzymany = 1;
        const int stanOdtwarzanie = 3;
        int stan = stanZatrzymany;

        public event MediaErrorEventHandler MediaError;
        public event PlayStateChangeEventHandler PlayStateChange;

        public string URL { get; set; }
        public Controls controls { get; private set; }
        public Settings settings { get; private set; }

        public WindowsMediaPlayer()
        {
            controls = new Controls(this);
            settings = new Settings();
        }

        void zmieńStan(int nowyStan)
        {
            if (stan == nowyStan)
                return;
            stan = nowyStan;
            if (PlayStateChange != null)
                PlayStateChange(nowyStan);
        }

        public class Controls
        {
            readonly WindowsMediaPlayer odtwarzacz;

            internal Controls(WindowsMediaPlayer odtwarzacz)
            {
                this.odtwarzacz = odtwarzacz;
            }

            public void play()
            {
                try
                {
                    // Windows Media Player opens media asynchronously after play() returns, but
                    // this stub opens the file at once, so a missing file raises MediaError before
                    // play() returns.
                    File.OpenRead(odtwarzacz.URL).Dispose();
                }
                catch (Exception)
                {
                    Console.Error.WriteLine("WMPLib: błąd odtwarzania " + odtwarzacz.URL);
                    if (odtwarzacz.MediaError != null)
                        odtwarzacz.MediaError(odtwarzacz.URL);
                    return;
                }
                Console.Error.WriteLine("WMPLib: odtwarzanie " + odtwarzacz.URL);
                odtwarzacz.zmieńStan(stanOdtwarzanie);
            }

            public void stop()
            {
                Console.Error.WriteLine("WMPLib: zatrzymanie " + odtwarzacz.URL);
                odtwarzacz.zmieńStan(stanZatrzymany);
            }
        }

        public class Settings
        {
            bool pętla;

            public void setMode(string tryb, bool włączony)
            {
                // The real settings also honour modes such as shuffle; this stub ignores every
                // mode but loop.
                if (tryb != "loop")
                    return;
                pętla = włączony;
                Console.Error.WriteLine("WMPLib: pętla " + (pętla ? "włączona" : "wyłączona"));
            }
        }
    }
}
