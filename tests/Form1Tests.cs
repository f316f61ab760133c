using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Choinka.Tests
{
    /// <summary>
    /// The real Form1 under Mono and Xvfb. The README's test command gives the run a fresh HOME,
    /// where Mono keeps the registry and the user settings.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The autostart value sits under this path in HKEY_CURRENT_USER; the constructor and both
        /// autostart tests work on its Choinka value.
        /// </summary>
        const string kluczRun = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// Matches private and protected instance members, used for every reflective lookup below.
        /// </summary>
        const BindingFlags ukryte = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly string katalog = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The tune must sit next to the test binaries; several tests match player lines against
        /// this full path.
        /// </summary>
        static readonly string melodia = Path.Combine(katalog, "Choinka.mp3");
        // What the WMPLib stand-in writes: one line for each play, stop and loop change.
        readonly StringWriter odtwarzacz = new StringWriter();
        /// <summary>
        /// Captured before the constructor redirects Console.Error, so Dispose can restore it.
        /// </summary>
        readonly TextWriter błędy = Console.Error;

        public Form1Tests()
        {
            // Mono's Reset keeps the saved values, so each one is set back to its default.
            foreach (SettingsProperty ustawienie in Ustawienia.Properties)
                Ustawienia[ustawienie.Name] = TypeDescriptor.GetConverter(ustawienie.PropertyType).ConvertFromInvariantString((string)ustawienie.DefaultValue);
            // Saving also writes the defaults to the user settings file, so a later Reload, as in
            // the last test, cannot bring back values left by an earlier test.
            Ustawienia.Save();
            // OpenSubKey returns null for a missing key, and DeleteValue on that null would throw,
            // so the Run key must exist before each test; the test that deletes it recreates it in
            // its finally. Passing false means an absent value is not an error.
            using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(kluczRun, true))
                klucz.DeleteValue("Choinka", false);
            Console.SetError(odtwarzacz);
        }

        public void Dispose()
        {
            Console.SetError(błędy);
        }

        /// <summary>
        /// The generated settings class is reached through its static Default property and indexed
        /// by setting name; values are stored typed, so tests assign ints and bools, not strings.
        /// </summary>
        static ApplicationSettingsBase Ustawienia
        {
            get { return (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("Choinka.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// typ is passed separately because GetField does not return private fields declared on a
        /// base class, such as those of FileDialog.
        /// </summary>
        static T Pole<T>(object obiekt, Type typ, string nazwa)
        {
            return (T)typ.GetField(nazwa, ukryte).GetValue(obiekt);
        }

        static NotifyIcon Ikona(Form1 okno)
        {
            return Pole<NotifyIcon>(okno, typeof(Form1), "notifyIcon1");
        }

        static ToolStripMenuItem Pozycja(Form1 okno, string tekst)
        {
            // Single throws when no item, or more than one, carries this text, so a renamed or
            // duplicated menu entry fails here.
            return okno.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(p => p.Text == tekst);
        }

        /// <summary>As a click on the menu: first the menu's ItemClicked, then the item's Click.</summary>
        static void Kliknij(Form1 okno, string tekst)
        {
            ToolStripMenuItem pozycja = Pozycja(okno, tekst);
            // OnItemClicked is protected, so it is called by reflection to run Form1's ItemClicked
            // handler before PerformClick raises the item's Click.
            typeof(ToolStrip).GetMethod("OnItemClicked", ukryte).Invoke(okno.ContextMenuStrip, new object[] { new ToolStripItemClickedEventArgs(pozycja) });
            pozycja.PerformClick();
        }

        static void Zdarzenie(Control okno, string metoda, EventArgs e)
        {
            // Calling the protected On* method raises the control's event and runs Form1's
            // handlers without real input; the lookup picks the overload that takes exactly e's
            // runtime type.
            typeof(Control).GetMethod(metoda, ukryte, null, new[] { e.GetType() }, null).Invoke(okno, new object[] { e });
        }

        /// <summary>Runs the action, answers the message box that it shows and returns its text.</summary>
        static string Komunikat(Action akcja, DialogResult odpowiedź = DialogResult.OK)
        {
            // Stays null when no message box appears while akcja runs, so a test expecting text
            // then fails on null.
            string treść = null;
            // Ticks every 20 ms come from the message loop that the modal box runs, which is how
            // the handler can answer a box that blocks akcja.
            using (Timer zegar = new Timer { Interval = 20 })
            {
                zegar.Tick += delegate
                {
                    // Copied with ToList because closing a box while enumerating can change
                    // OpenForms.
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Forms without a private msgbox_text field, such as Form1 itself, are
                        // skipped; the field holds the box's text in Mono's message box form.
                        FieldInfo pole = okno.GetType().GetField("msgbox_text", ukryte);
                        if (pole == null)
                            continue;
                        treść = (string)pole.GetValue(okno);
                        // Setting DialogResult closes the modal box with this answer, so akcja
                        // returns and the timer is disposed.
                        okno.DialogResult = odpowiedź;
                    }
                };
                zegar.Start();
                akcja();
            }
            return treść;
        }

        [Fact]
        public void StartPokazujeObrazStosujeUstawieniaIGra()
        {
            // Set before construction, because Form1 applies these values in its constructor.
            Ustawienia["Przezroczystosc"] = true;
            Ustawienia["X"] = 30;
            Ustawienia["Y"] = 40;
            using (Form1 okno = new Form1())
            {
                Assert.Equal(new Size(865, 540), Pole<Bitmap>(okno, typeof(Form1), "obraz").Size);
                Assert.True(Pozycja(okno, "Przezroczystość").Checked);
                Assert.Equal(0.5, okno.Opacity);
                Assert.False(okno.ShowInTaskbar);
                Assert.Equal(new Point(30, 40), okno.Location);
                Assert.False(Pozycja(okno, "Uruchamiaj automatycznie").Checked);
                Assert.True(Ikona(okno).Visible);
                Assert.NotNull(Ikona(okno).Icon);
                // Playback starts during construction, with no Show call.
                Assert.Contains("WMPLib: odtwarzanie " + melodia, odtwarzacz.ToString());
            }
        }

        [Fact]
        public void DrugaInstancjaPokazujeKomunikat()
        {
            bool utworzony;
            // Taking ownership of this named mutex makes Program.Main find the name in use, so it
            // shows the message box instead of opening a window.
            using (new Mutex(true, "Bardzo wyjątkowy łańcuch identyfikujący mutex", out utworzony))
            {
                MethodInfo main = typeof(Form1).Assembly.GetType("Choinka.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.Equal("Inna instancja aplikacji jest już uruchomiona", Komunikat(() => main.Invoke(null, null)));
            }
        }

        [Fact]
        public void PrzeciąganieLewymPrzyciskiemPrzesuwaOkno()
        {
            using (Form1 okno = new Form1())
            {
                okno.Location = new Point(100, 100);
                Zdarzenie(okno, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
                Assert.Equal(Cursors.Hand, okno.Cursor);
                Zdarzenie(okno, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 18, 0));
                Zdarzenie(okno, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 15, 18, 0));
                // Pressed at (10, 20) and released at (15, 18), so the window moves by (5, -2),
                // from (100, 100) to (105, 98).
                Assert.Equal(new Point(105, 98), okno.Location);
                Assert.Equal(Cursors.Default, okno.Cursor);
            }
        }

        [Fact]
        public void MenuNaOknieIkonieIŚrodkowymPrzyciskiem()
        {
            using (Form1 okno = new Form1())
            {
                okno.Location = new Point(100, 100);
                okno.Show();
                // The window and the tray icon share one menu object.
                Assert.Same(okno.ContextMenuStrip, Ikona(okno).ContextMenuStrip);
                Zdarzenie(okno, "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 10, 20, 0));
                Assert.True(okno.ContextMenuStrip.Visible);
                // Expected as Location (100, 100) plus the click point (10, 20), giving (110,
                // 120).
                Assert.Equal(new Point(110, 120), okno.ContextMenuStrip.Location);
                // Closed so that the open menu does not outlive the disposed form.
                okno.ContextMenuStrip.Close();
            }
        }

        [Fact]
        public void ŻyczeniaPodająDniDoŚwiąt()
        {
            using (Form1 okno = new Form1())
            {
                // Whole days to 24 December while it is still ahead, otherwise to 31 December of
                // the same year, cut by the int cast: at noon on 20 December, 3.5 days gives "3
                // dni".
                DateTime teraz = DateTime.Now;
                DateTime wigilia = new DateTime(teraz.Year, 12, 24);
                string dni = teraz < wigilia
                    ? "Do Wigilii zostało jeszcze " + (int)(wigilia - teraz).TotalDays + " dni"
                    : "Do Sylwestra zostało jeszcze " + (int)(new DateTime(teraz.Year, 12, 31) - teraz).TotalDays + " dni";
                okno.Show();
                Kliknij(okno, "Pokaż życzenia");
                Assert.Equal("Choinka " + teraz.Year, Ikona(okno).BalloonTipTitle);
                Assert.Equal("Wesołych Świąt i szczęśliwego Nowe Roku " + (teraz.Year + 1) + "!\n" + dni, Ikona(okno).BalloonTipText);
                // The private handler gets the icon as sender and null as event args; afterwards
                // the tooltip holds only the days line.
                typeof(Form1).GetMethod("notifyIcon1_MouseMove", ukryte).Invoke(okno, new object[] { Ikona(okno), null });
                Assert.Equal(dni, Ikona(okno).Text);
                // Closed as at exit, so the tray icon hides its balloon: Mono's icon, disposed while
                // still showing one, fails later in its finalizer.
                okno.Close();
            }
        }

        [Fact]
        public void OProgramiePodajeWersjęIAutora()
        {
            using (Form1 okno = new Form1())
                Assert.Equal("Choinka " + typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion + "\n(c) Jan Nowak 2015", Komunikat(() => Kliknij(okno, "O...")));
        }

        /// <summary>
        /// The cases are a newer version number, the same number, a newer number with a file:
        /// download address, XML without a choinka element, and no server at all.
        /// </summary>
        [Theory]
        [InlineData("<wersje><choinka number=\"2\" string=\"2.0\" url=\"http://www.faculty.example/~author/download/Choinka.zip\" /></wersje>", "Dostępna jest nowsza wersja aplikacji (2.0). Czy pobrać?")]
        [InlineData("<wersje><choinka number=\"1\" string=\"1.0\" url=\"http://www.faculty.example/~author/download/Choinka.zip\" /></wersje>", "Zainstalowana wersja jest aktualna")]
        [InlineData("<wersje><choinka number=\"2\" string=\"2.0\" url=\"file:///etc/passwd\" /></wersje>", "Sprawdzanie aktualizacji nie powiodło się: Nieprawidłowy adres pobierania: file:///etc/passwd")]
        [InlineData("<wersje />", "Sprawdzanie aktualizacji nie powiodło się: ")]
        [InlineData(null, "Sprawdzanie aktualizacji nie powiodło się: ")]
        public void SprawdzenieAktualizacji(string wersja, string oczekiwany)
        {
            // Port 0 makes the system pick a free loopback port, which is released and handed to
            // the Python server.
            TcpListener gniazdo = new TcpListener(IPAddress.Loopback, 0);
            gniazdo.Start();
            int port = ((IPEndPoint)gniazdo.LocalEndpoint).Port;
            gniazdo.Stop();
            string plik = Path.GetTempFileName();
            // The null case still gets an empty file but no server.
            File.WriteAllText(plik, wersja ?? "");
            // No server at all stands for the author's server out of reach.
            Process serwer = wersja == null ? null : Process.Start(new ProcessStartInfo("python3", "serwer_aktualizacji.py " + port + " " + plik) { UseShellExecute = false, WorkingDirectory = katalog });
            try
            {
                // Polls up to 100 times, 50 ms apart, about 5 seconds in all, until the server
                // accepts; if it never does, the test goes on anyway.
                for (int i = 0; serwer != null && i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { Thread.Sleep(50); }
                }
                // Process-wide, so every later WebRequest without its own proxy goes to the local
                // server whatever host it names; with no server the connection is refused and the
                // check fails.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                using (Form1 okno = new Form1())
                    Assert.StartsWith(oczekiwany, Komunikat(() => Kliknij(okno, "Sprawdź aktualizację"), DialogResult.No));
            }
            finally
            {
                // Killed in finally so a failed assert does not leave the server running.
                if (serwer != null)
                    serwer.Kill();
            }
        }

        [Fact]
        public void OpcjeOkna()
        {
            using (Form1 okno = new Form1())
            {
                Kliknij(okno, "Zawsze widoczne");
                Kliknij(okno, "Przezroczystość");
                Kliknij(okno, "Usuń z paska zadań");
                Assert.True(okno.TopMost);
                Assert.Equal(0.5, okno.Opacity);
                // ShowInTaskbar starts false, as the first test shows, so this click turns it on.
                Assert.True(okno.ShowInTaskbar);
            }
        }

        [Fact]
        public void WybranyDźwiękGraWPętli()
        {
            // Copied to the temp folder under a non-ASCII name, which the dialog then receives as
            // typed text.
            string plik = Path.Combine(Path.GetTempPath(), "kolęda.mp3");
            File.Copy(melodia, plik, true);
            using (Form1 okno = new Form1())
            {
                Kliknij(okno, "Odtwarzaj w pętli");
                OpenFileDialog dialog = Pole<OpenFileDialog>(okno, typeof(Form1), "openFileDialog1");
                using (Timer zegar = new Timer { Interval = 20 })
                {
                    // The dialog is modal and blocks the click below, so the tick waits until its
                    // form is visible, then types the path and presses the open button through
                    // FileDialog's private fields.
                    zegar.Tick += delegate
                    {
                        if (!Pole<Form>(dialog, typeof(FileDialog), "form").Visible)
                            return;
                        Pole<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox").Text = plik;
                        Pole<Button>(dialog, typeof(FileDialog), "openSaveButton").PerformClick();
                    };
                    zegar.Start();
                    Kliknij(okno, "Wybierz dźwięk...");
                }
                Assert.Contains("WMPLib: pętla włączona", odtwarzacz.ToString());
                // EndsWith checks that the chosen file plays last, after the default tune started
                // during construction.
                Assert.EndsWith("WMPLib: odtwarzanie " + plik + Environment.NewLine, odtwarzacz.ToString());
            }
        }

        [Fact]
        public void WyciszZatrzymujeIWznawiaMelodię()
        {
            // With Wycisz set, construction plays nothing; the first click then plays and the
            // second stops.
            Ustawienia["Wycisz"] = true;
            using (Form1 okno = new Form1())
            {
                Assert.DoesNotContain("WMPLib: odtwarzanie", odtwarzacz.ToString());
                Kliknij(okno, "Wycisz");
                Assert.EndsWith("WMPLib: odtwarzanie " + melodia + Environment.NewLine, odtwarzacz.ToString());
                Kliknij(okno, "Wycisz");
                Assert.EndsWith("WMPLib: zatrzymanie " + melodia + Environment.NewLine, odtwarzacz.ToString());
            }
        }

        [Fact]
        public void BrakMelodiiPokazujeBłądOdtwarzania()
        {
            // Renamed away and restored in finally, so other tests still find the tune.
            File.Move(melodia, melodia + ".bak");
            try
            {
                Assert.Equal("Błąd podczas odtwarzania dźwięku", Komunikat(() => new Form1().Dispose()));
            }
            finally
            {
                File.Move(melodia + ".bak", melodia);
            }
        }

        [Fact]
        public void AutouruchamianieZapisujeIUsuwaWartość()
        {
            using (Form1 okno = new Form1())
            {
                Kliknij(okno, "Uruchamiaj automatycznie");
                // The value is the executable path in double quotes.
                Assert.Equal("\"" + Application.ExecutablePath + "\"", Registry.CurrentUser.OpenSubKey(kluczRun).GetValue("Choinka"));
                // A second form reads the registry at startup and checks the item accordingly.
                using (Form1 następne = new Form1())
                    Assert.True(Pozycja(następne, "Uruchamiaj automatycznie").Checked);
                Kliknij(okno, "Uruchamiaj automatycznie");
                Assert.Null(Registry.CurrentUser.OpenSubKey(kluczRun).GetValue("Choinka"));
            }
        }

        [Fact]
        public void AutouruchamianieBezKluczaRunPokazujeBłąd()
        {
            using (Form1 okno = new Form1())
            {
                // Deleted after construction so the form starts normally; it is recreated in
                // finally because each test's constructor opens this key.
                Registry.CurrentUser.DeleteSubKey(kluczRun);
                try
                {
                    Assert.StartsWith("Dodanie zapisu w rejestrze nie powiodło się.", Komunikat(() => Kliknij(okno, "Uruchamiaj automatycznie")));
                }
                finally
                {
                    Registry.CurrentUser.CreateSubKey(kluczRun).Close();
                }
            }
        }

        [Fact]
        public void UkryjIPokażSpacją()
        {
            using (Form1 okno = new Form1())
            {
                okno.Show();
                Kliknij(okno, "Ukryj");
                Assert.False(okno.Visible);
                Zdarzenie(okno, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.True(okno.Visible);
                // After the window is shown, the item reads Ukryj again.
                Assert.Equal("Ukryj", Pozycja(okno, "Ukryj").Text);
            }
        }

        [Fact]
        public void ZamknijZatrzymujeMelodięUsuwaIkonęIWygasza()
        {
            using (Form1 okno = new Form1())
            {
                okno.Show();
                Kliknij(okno, "Zamknij");
                Assert.False(Ikona(okno).Visible);
                // Zamknij on a shown window fades Opacity down to zero or below and stops the
                // tune.
                Assert.True(okno.Opacity <= 0);
                Assert.EndsWith("WMPLib: zatrzymanie " + melodia + Environment.NewLine, odtwarzacz.ToString());
            }
        }

        [Fact]
        public void EscZamykaUkryteOknoBezWygaszania()
        {
            using (Form1 okno = new Form1())
            {
                okno.Show();
                Kliknij(okno, "Ukryj");
                Zdarzenie(okno, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.False(Ikona(okno).Visible);
                // Opacity stays 1: Escape on a hidden window closes it without the fade.
                Assert.Equal(1, okno.Opacity);
            }
        }

        [Fact]
        public void KliknięcieMenuZapisujeUstawieniaNaNastępnyStart()
        {
            using (Form1 okno = new Form1())
            {
                Kliknij(okno, "Zawsze widoczne");
                okno.Location = new Point(70, 80);
                Kliknij(okno, "Zamknij");
            }
            // Reload drops the in-memory values and reads the saved file, so the second form sees
            // only what the first one saved on Zamknij, including the Location set directly.
            Ustawienia.Reload();
            using (Form1 okno = new Form1())
            {
                Assert.True(okno.TopMost);
                Assert.Equal(new Point(70, 80), okno.Location);
            }
        }
    }
}
