/*
 * Shows a borderless Christmas tree picture on the desktop that can be dragged with the left mouse
 * button, plays a sound through Windows Media Player, and offers its options through one context
 * menu shared by the form and the tray icon. Each option lives in its menu check: the click
 * handlers apply the check to the form or player, czytajUstawienia restores the checks from user
 * settings at start and replays the handlers, and zapiszUstawienia writes the checks back after a
 * menu click. Autostart is kept in the per-user Run registry key instead of in settings.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WMPLib;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;

namespace Choinka
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Tree picture, loaded once in the constructor and drawn by Form1_Paint at the form's
        /// top-left corner.
        /// </summary>
        Bitmap obraz;
        /// <summary>
        /// Player for the background sound. Its URL is the bundled file at start and the user's
        /// file after Wybierz dźwięk, but the chosen file is not written to settings, so the next
        /// start plays the bundled file again.
        /// </summary>
        WindowsMediaPlayer wmp;
        /// <summary>
        /// Run key path, opened under HKEY_CURRENT_USER. The value named Choinka in it decides
        /// autostart.
        /// </summary>
        const string nazwaKluczaRejestruRun = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        const string nazwaPlikuObrazu = "Choinka.png";
        const string nazwaPlikuDźwięku = "Choinka.mp3";
        /// <summary>
        /// True only between a left-button press and its release. x0 and y0 hold the cursor
        /// position inside the form at that press.
        /// </summary>
        bool czyTrwaPrzenoszenie = false;
        int x0, y0;
        /// <summary>
        /// True while the form is hidden by Ukryj or Space. Form1_FormClosed also reads it to skip
        /// the fade-out.
        /// </summary>
        bool czyUkryty = false;

        public Form1()
        {
            // Must run first, because the menu items read and set below are created here.
            InitializeComponent();
            // Beside the exe, also when autostart runs it from another folder.
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            // A missing or unreadable picture file throws here, so the form never opens.
            obraz = new Bitmap(Path.Combine(katalog, nazwaPlikuObrazu));
            wmp = new WindowsMediaPlayer();
            // Handlers are attached before URL is set, so an error with the bundled sound is
            // reported too.
            wmp.MediaError += Wmp_MediaError;
            wmp.PlayStateChange += Wmp_PlayStateChange;
            wmp.URL = Path.Combine(katalog, nazwaPlikuDźwięku);
            czytajUstawienia();
            // Applies the restored Wycisz check: unchecked starts playback and checked stops it.
            // czytajUstawienia does not replay this handler itself.
            wyciszToolStripMenuItem_Click(null, EventArgs.Empty);
        }

        void Wmp_MediaError(object pMediaObject)
        {
            MessageBox.Show("Błąd podczas odtwarzania dźwięku","Choinka",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }

        void Wmp_PlayStateChange(int NewState)
        {
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Areas the picture leaves uncovered keep the Fuchsia back color, which is also the
            // TransparencyKey. They, and any picture pixel of exactly that color, therefore show
            // the desktop through.
            e.Graphics.DrawImage(obraz, 0, 0);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            wmp.controls.stop();
            notifyIcon1.Visible = false;

            // Fades a visible form out on the UI thread, lowering opacity by 0.01 every 10 ms.
            // From full opacity that is about 100 steps, roughly one second, and from the 0.5 of
            // Przezroczystość about half that. A hidden form closes at once.
            if (!czyUkryty)
            {
                while (this.Opacity > 0)
                {
                    Thread.Sleep(10);
                    this.Opacity -= 0.01;
                }
            }
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.Space:
                    // Null arguments are fine because the handler reads neither.
                    ukryjToolStripMenuItem_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores where inside the form the button went down, so Form1_MouseMove can keep that
            // point under the cursor.
            if (e.Button == MouseButtons.Left)
            {
                this.czyTrwaPrzenoszenie = true;
                this.x0 = e.X;
                this.y0 = e.Y;
                this.Cursor = Cursors.Hand;
            }
            if (e.Button == MouseButtons.Middle)
            {
                // On this borderless form the form origin and the client origin coincide, so
                // adding the form location to the client point gives the screen point of the
                // click.
                this.contextMenuStrip1.Show(this.Location.X + e.Location.X, this.Location.Y + e.Location.Y);
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.czyTrwaPrzenoszenie)
            {
                // e is relative to the form, so moving by the difference from the press point
                // follows the cursor. With the press at (100, 50) and the cursor now at (110, 45),
                // Left grows by 10 and Top falls by 5, which puts the cursor back at (100, 50)
                // within the form.
                this.Left = this.Left + e.X - this.x0;
                this.Top = this.Top + e.Y - this.y0;
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.czyTrwaPrzenoszenie)
            {
                this.czyTrwaPrzenoszenie = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void zawszeWidoczneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the check to the form. czytajUstawienia also calls this directly after
            // restoring the check.
            this.TopMost = zawszeWidoczneToolStripMenuItem.Checked;
        }

        private void przezroczystośćToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked gives half opacity; unchecked gives full.
            this.Opacity = przezroczystośćToolStripMenuItem.Checked ? .5 : 1;
        }

        private void usuńZPaskaZadańToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A check here means removed, so the form shows in the taskbar only while it is
            // cleared.
            this.ShowInTaskbar = !usuńZPaskaZadańToolStripMenuItem.Checked;
        }

        private void ukryjToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles visibility and relabels the item so its text names the next action.
            if (!this.czyUkryty)
            {
                this.czyUkryty = true;
                this.Hide();
                ukryjToolStripMenuItem.Text = "Pokaż";
            }
            else
            {
                this.czyUkryty = false;
                this.Show();
                ukryjToolStripMenuItem.Text = "Ukryj";
            }
        }

        private void stronaPSPiZKNETToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the address with the system's default handler for it.
            Process.Start("http://lab.example");
        }

        private void stronaALVAVIKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.university.example/");
        }

        private void autorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.faculty.example/~author");
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            notifyIcon1.BalloonTipIcon = ToolTipIcon.None;
            // The year shown is the current year plus one, for example 2016 during 2015. The
            // second line is the same day count the tray tooltip shows.
            notifyIcon1.BalloonTipText = "Wesołych Świąt i szczęśliwego Nowe Roku " + (DateTime.Now.Year + 1) + "!\n" + przygotujŁańcuchIleDni();
            notifyIcon1.BalloonTipTitle = "Choinka " + DateTime.Now.Year;
            // The balloon is requested for 5000 ms.
            notifyIcon1.ShowBalloonTip(5000);
        }

        private void uruchamiajAutomatycznieToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            try
            {
                // The check already holds the new state here: checked writes the Run value and
                // cleared removes it.
                if (uruchamiajAutomatycznieToolStripMenuItem.Checked)
                {
                    Microsoft.Win32.RegistryKey kluczRejestru = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(nazwaKluczaRejestruRun, true);
                    if (kluczRejestru.GetValueNames().Contains("Choinka"))
                        kluczRejestru.DeleteValue("Choinka");
                    // The path is quoted so a path with spaces is read as one program. Any
                    // existing value was deleted just before, so this replaces it.
                    kluczRejestru.SetValue("Choinka", "\"" + Application.ExecutablePath + "\"");
                    kluczRejestru.Close();
                }
                else
                {
                    Microsoft.Win32.RegistryKey kluczRejestru = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(nazwaKluczaRejestruRun, true);
                    if (kluczRejestru.GetValueNames().Contains("Choinka"))
                        kluczRejestru.DeleteValue("Choinka");
                    kluczRejestru.Close();
                }
            }
            catch (Exception ex)
            {
                // On failure only the message is shown and the menu check keeps its new state. At
                // the next start czytajUstawienia reads the real registry state instead.
                MessageBox.Show("Dodanie zapisu w rejestrze nie powiodło się.\nBłąd: " + ex.Message, "Choinka", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        bool czyWłączoneAutouruchamianie()
        {
            // Reports whether the Choinka value exists in the Run key. The using block closes the
            // key.
            using (Microsoft.Win32.RegistryKey kluczRejestru = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(nazwaKluczaRejestruRun, true))
                return kluczRejestru.GetValueNames().Contains("Choinka");
        }

        private void wyciszToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unchecked plays from the player's current URL; checked stops playback.
            if (!wyciszToolStripMenuItem.Checked)
                wmp.controls.play();
            else
                wmp.controls.stop();
        }

        private void wybierzDzwiekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string nazwaPliku = openFileDialog1.FileName;
                // Nothing happens if the dialog is cancelled or the file no longer exists. Errors
                // the player hits with the file later are reported by Wmp_MediaError.
                if (File.Exists(nazwaPliku))
                {
                    wmp.controls.stop();
                    wmp.URL = nazwaPliku;
                    try
                    {
                        wmp.controls.play();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Błąd: " + ex.Message, "Choinka", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
        }

        /// <summary>
        /// Counts whole days to the midnight starting Christmas Eve or, from that moment on, to the
        /// midnight starting New Year's Eve, and truncates the fraction. At noon on 10 December,
        /// 13.5 gives 13; at noon on 24 December, 6.5 gives 6; at noon on 31 December, -0.5 gives
        /// 0. From 1 January the count restarts toward that year's 24 December.
        /// </summary>
        private string przygotujŁańcuchIleDni()
        {
            DateTime dzisiaj = DateTime.Now;
            DateTime wigilia = new DateTime(dzisiaj.Year, 12, 24);
            DateTime sylwester = new DateTime(dzisiaj.Year, 12, 31);
            if (dzisiaj < wigilia)
            {
                int dniDoWigilii = (int)((wigilia - dzisiaj).TotalDays);
                return "Do Wigilii zostało jeszcze " + dniDoWigilii + " dni";
            }
            else
            {
                int dniDoSylwestra = (int)((sylwester - dzisiaj).TotalDays);
                return "Do Sylwestra zostało jeszcze " + dniDoSylwestra + " dni";
            }
        }

        private void pokazZyczeniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the tray double-click handler. That handler ignores its arguments, so null
            // event data is fine.
            this.notifyIcon1_MouseDoubleClick(sender, null);
        }

        private void odtwarzajWPetliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the player's loop mode to match the check.
            wmp.settings.setMode("loop", odtwarzajWPetliToolStripMenuItem.Checked);
        }

        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e)
        {
            // Refreshes the tray tooltip with the day count whenever the mouse passes over the
            // icon.
            notifyIcon1.Text = przygotujŁańcuchIleDni();
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Settings are saved only here, after a click on any menu item. Dragging alone does
            // not store the new position until the next menu click.
            zapiszUstawienia();
        }

        void zapiszUstawienia()
        {
            Properties.Settings ustawienia = Properties.Settings.Default;
            ustawienia.ZawszeWidoczne = this.zawszeWidoczneToolStripMenuItem.Checked;
            ustawienia.Przezroczystosc = this.przezroczystośćToolStripMenuItem.Checked;
            ustawienia.UsunZPaskaZadan = this.usuńZPaskaZadańToolStripMenuItem.Checked;
            ustawienia.OdtwarzajWPetli = this.odtwarzajWPetliToolStripMenuItem.Checked;
            ustawienia.Wycisz = this.wyciszToolStripMenuItem.Checked;
            ustawienia.X = this.Left;
            ustawienia.Y = this.Top;
            // Writes the user settings that czytajUstawienia reads back at the next start.
            ustawienia.Save();
        }

        private void oToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Choinka " + Application.ProductVersion + "\n(c) Jan Nowak 2015", "O...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void sprawdzAktualizacjetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The remote number is compared with the major part of this build's version, so only a
            // higher number is offered as newer.
            int zainstalowanaWersja = typeof(Form1).Assembly.GetName().Version.Major;
            string adresWersji = "http://www.faculty.example/~author/download/ver.xml";
            try
            {
                XmlReaderSettings ustawieniaCzytnika = new XmlReaderSettings();
                // DTD processing is prohibited, so a reply that contains a DTD fails to load and
                // is reported by the catch below.
                ustawieniaCzytnika.DtdProcessing = DtdProcessing.Prohibit;
                XDocument xml;
                using (XmlReader czytnik = XmlReader.Create(adresWersji, ustawieniaCzytnika))
                    xml = XDocument.Load(czytnik);
                // A missing choinka element or attribute throws here or below, and the catch
                // reports that as well.
                XElement element = xml.Root.Element("choinka");
                int wersjaLiczba = -1;
                // If number is not an integer, no message is shown at all.
                if (int.TryParse(element.Attribute("number").Value, out wersjaLiczba))
                {
                    if (wersjaLiczba > zainstalowanaWersja)
                    {
                        string wersjaStr = element.Attribute("string").Value;
                        string adresPobraniaStr = element.Attribute("url").Value;
                        Uri adresPobrania;
                        // Only an absolute http or https address is opened. Anything else becomes
                        // an XmlException and is reported by the catch.
                        if (!Uri.TryCreate(adresPobraniaStr, UriKind.Absolute, out adresPobrania) || (adresPobrania.Scheme != Uri.UriSchemeHttp && adresPobrania.Scheme != Uri.UriSchemeHttps))
                            throw new XmlException("Nieprawidłowy adres pobierania: " + adresPobraniaStr);
                        if (MessageBox.Show("Dostępna jest nowsza wersja aplikacji (" + wersjaStr + "). Czy pobrać?", "Sprawdzanie aktualizacji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            Process.Start(adresPobrania.AbsoluteUri);
                    }
                    else
                    {
                        // Also shown when the remote number equals the installed major version.
                        MessageBox.Show("Zainstalowana wersja jest aktualna", "Sprawdzanie aktualizacji", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Sprawdzanie aktualizacji nie powiodło się: " + ex.Message, "Sprawdzanie aktualizacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void czytajUstawienia()
        {
            Properties.Settings ustawienia = Properties.Settings.Default;
            zawszeWidoczneToolStripMenuItem.Checked = ustawienia.ZawszeWidoczne;
            przezroczystośćToolStripMenuItem.Checked = ustawienia.Przezroczystosc;
            usuńZPaskaZadańToolStripMenuItem.Checked = ustawienia.UsunZPaskaZadan;
            odtwarzajWPetliToolStripMenuItem.Checked = ustawienia.OdtwarzajWPetli;
            wyciszToolStripMenuItem.Checked = ustawienia.Wycisz;
            // Handlers are replayed only after every check is set, so the form and player match
            // the checks. Wycisz is applied later by the constructor. The autostart handler is not
            // called because it would rewrite the registry; its check mirrors the registry
            // instead.
            this.zawszeWidoczneToolStripMenuItem_Click(null, EventArgs.Empty);
            this.przezroczystośćToolStripMenuItem_Click(null, EventArgs.Empty);
            this.usuńZPaskaZadańToolStripMenuItem_Click(null, EventArgs.Empty);
            this.odtwarzajWPetliToolStripMenuItem_Click(null, EventArgs.Empty);
            uruchamiajAutomatycznieToolStripMenuItem.Checked = czyWłączoneAutouruchamianie();
            // Position is restored last. StartPosition is Manual, so these coordinates are used as
            // they are.
            this.Left = ustawienia.X;
            this.Top = ustawienia.Y;
        }


    }
}
