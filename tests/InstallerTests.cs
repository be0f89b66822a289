/*
 * Drives the installer through its pages. Each test writes a config, creates and shows a
 * FrmParent, then pumps Windows messages on its own thread until the expected page is the single
 * Form inside pnlContent. Buttons and mouse input are simulated by invoking Control's protected
 * On* methods through reflection. Downloads come from file URLs in a per-test temp folder.
 * Programs to launch are emitted at run time as small executables that write a marker file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using DotWrapper;
using DotWrapper.Components;
using Xunit;

// The installer's pages and managers are shared singletons on one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DotSetup.Tests
{
    /// <summary>
    /// Each test starts the installer as Program.Main does, with a config.xml beside the exe, and
    /// works it as a user would by pumping its messages on the test's thread.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// The random name keeps each test's files apart; its server subfolder holds the download
        /// sources.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DotSetupTests", Path.GetRandomFileName());

        public InstallerTests()
        {
            // Creating server also creates folder, which many tests use as the installation
            // folder.
            Directory.CreateDirectory(Path.Combine(folder, "server"));
        }

        public void Dispose()
        {
            // Null-conditional because a test may never start the installer; disposing a form that
            // is already disposed does nothing.
            Program.FrmParent?.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BinderBuildsEachPageByNameAndAnUnknownNameGivesTheLastPageBuilt()
        {
            FormPageBinder binder = FormPageBinder.GetFormPageBinder();
            Assert.IsType<FrmLoadingPage>(binder.GetFormPage("loadingPage", null));
            Assert.IsType<FrmSplash>(binder.GetFormPage("splashPage", null));
            Assert.IsType<FrmWelcomePage>(binder.GetFormPage("welcomePage", null));
            Assert.IsType<FrmOptionalPage>(binder.GetFormPage("optionalPage", null));
            Assert.IsType<FrmProgressPage>(binder.GetFormPage("progressPage", null));
            Assert.IsType<FrmFinishPage>(binder.GetFormPage("finishPage", null));
            Assert.IsType<FrmDownloadErrorPage>(binder.GetFormPage("downloadErrorPage", null));
            Form last = binder.GetFormPage("configurationErrorPage", null);
            Assert.IsType<FrmConfigurationErrorPage>(last);
            // An unknown name returns the instance built by the last successful lookup, here the
            // configuration error page, rather than null or a new page.
            Assert.Same(last, binder.GetFormPage("noSuchPage", null));
        }

        [Fact]
        public void StartShowsTheLoadingPageThenTheSplashThatMovesOnToWelcomeByItself()
        {
            Start(Config(folder, "", ""));
            // Checked right after Show with no pumping, so the loading page must already be in
            // place.
            Assert.IsType<FrmLoadingPage>(Page());
            WaitFor<FrmSplash>();
            // Timing starts once the splash is seen, so the range measures how long the splash
            // stays before welcome replaces it.
            Stopwatch splash = Stopwatch.StartNew();
            WaitFor<FrmWelcomePage>();
            Assert.InRange(splash.ElapsedMilliseconds, 1500, 5000);
        }

        [Fact]
        public void MalformedConfigShowsTheConfigurationErrorPageWhoseCloseEndsTheInstaller()
        {
            // Unclosed XML makes parsing fail; the test expects the error page instead of an
            // exception from Start.
            FrmParent parent = Start("<Main><Config>");
            Click(WaitFor<FrmConfigurationErrorPage>(), "btnClose");
            Assert.True(parent.IsDisposed);
        }

        [Fact]
        public void NextShowsACheckedBoxPerOptionalProductAndTheReplacedPageLeavesTheInstallerRunning()
        {
            // These URLs are not read before the optional page, so they need not exist.
            FrmParent parent = Start(Config(folder, "", Product("OptionalProduct", "Guide", "file:///guide.txt") + Product("OptionalProduct", "Themes", "file:///themes.txt")));
            FrmWelcomePage welcome = WaitFor<FrmWelcomePage>();
            Click(welcome, "btnNext");
            CheckBoxEx[] boxes = ProductBoxes(WaitFor<FrmOptionalPage>());
            Assert.True(welcome.IsDisposed);
            Assert.False(parent.IsDisposed);
            // Boxes follow the config order, and every box starts checked.
            Assert.Equal(new[] { "Guide", "Themes" }, boxes.Select(box => box.Text));
            Assert.All(boxes, box => Assert.True(box.Checked));
        }

        [Fact]
        public void InstallDownloadsTheMainAndCheckedProductsThenFinishesAndCanStartThem()
        {
            // Installed is never created here, so GetFiles below only works if the installer
            // creates it.
            string installed = Path.Combine(folder, "Installed");
            string marker = Path.Combine(folder, "ran.txt");
            string main = Path.Combine(folder, "server", "Main.exe");
            WriteMarkerProgram(main, marker);
            Start(Config(installed, "", Product("MainProduct", "Main", new Uri(main).AbsoluteUri)
                + Product("OptionalProduct", "Guide", Serve("guide.txt")) + Product("OptionalProduct", "Themes", Serve("themes.txt"))));
            Click(WaitFor<FrmWelcomePage>(), "btnNext");
            FrmOptionalPage optional = WaitFor<FrmOptionalPage>();
            // Unchecking the second box (Themes) must keep themes.txt from being downloaded.
            ProductBoxes(optional)[1].Checked = false;
            Click(optional, "btnNext");
            WaitFor<FrmFinishPage>();
            // Ordinal order puts Main.exe first because 'M' (0x4D) sorts before 'g' (0x67); this
            // exact list proves Themes was skipped.
            Assert.Equal(new[] { "Main.exe", "guide.txt" }, Directory.GetFiles(installed).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            // Serve wrote each file's name as its content, so equal text shows the file arrived
            // whole.
            Assert.Equal("guide.txt", File.ReadAllText(Path.Combine(installed, "guide.txt")));

            DotSetupManager.GetManager().FinalizeInstaller(true);
            // The launched process runs on its own, so the test pumps until its marker appears.
            PumpUntil(() => File.Exists(marker));
        }

        [Fact]
        public void AFailedDownloadLeavesNoFileAndShowsTheDownloadErrorPage()
        {
            // The URL points into a folder that does not exist, so the download must fail.
            Start(Config(folder, "", Product("MainProduct", "Main", new Uri(Path.Combine(folder, "missing", "Main.exe")).AbsoluteUri)));
            GoToProgressPage();
            WaitFor<FrmDownloadErrorPage>();
            Assert.False(File.Exists(Path.Combine(folder, "Main.exe")));
        }

        [Fact]
        public void QuittingDuringADownloadEndsTheInstallerAndDeletesTheUnfinishedFile()
        {
            string source = Path.Combine(folder, "server", "Large.bin");
            using (FileStream file = File.Create(source))
            {
                // 1L << 30 is 1,073,741,824 bytes, set without writing content, so the copy is
                // still running when Quit is clicked.
                file.SetLength(1L << 30);
            }
            string target = Path.Combine(folder, "Large.bin");
            FrmParent parent = Start(Config(folder, "", Product("MainProduct", "Main", new Uri(source).AbsoluteUri)));
            GoToProgressPage();
            FrmProgressPage progress = WaitFor<FrmProgressPage>();
            // The target existing shows that the download has begun writing.
            PumpUntil(() => File.Exists(target));
            Click(progress, "btnQuit");
            Assert.True(parent.IsDisposed);
            Assert.False(File.Exists(target));
        }

        [Fact]
        public void FinishHidesTheLaunchBoxWithoutATargetAndOtherwiseLaunchesItAndCloses()
        {
            Start(Config(folder, "", ""));
            WaitFor<FrmSplash>();
            FormPageManager.GetManager().LoadFormName("finishPage");
            // With an empty TARGET_PATH, the launch option is hidden.
            Assert.False(Page().Controls.Find("txtExecuteOnClose", true)[0].Visible);
            // Disposed before the second Start, which replaces Program.FrmParent.
            Program.FrmParent.Dispose();

            string marker = Path.Combine(folder, "ran.txt");
            WriteMarkerProgram(Path.Combine(folder, "Target.exe"), marker);
            // The target is given as the bare name Target.exe; the marker program sits in the
            // installation folder.
            FrmParent parent = Start(Config(folder, "Target.exe", ""));
            WaitFor<FrmSplash>();
            FormPageManager.GetManager().LoadFormName("finishPage");
            Click(Page(), "btnFinish");
            Assert.True(parent.IsDisposed);
            PumpUntil(() => File.Exists(marker));
        }

        [Fact]
        public void DraggingAPageBackgroundMovesTheInstallerWindow()
        {
            FrmParent parent = Start(Config(folder, "", ""));
            Control background = Page().Controls.Find("imgBackground", true)[0];
            Point start = parent.Location;
            // Press at (100,100) and move to (130,90): the delta is +30, -10, so the parent must
            // move by exactly that.
            Raise(background, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            Raise(background, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 130, 90, 0));
            Assert.Equal(new Point(start.X + 30, start.Y - 10), parent.Location);
        }

        private static FrmParent Start(string config)
        {
            // The installer reads config.xml from beside the running assembly; each Start
            // overwrites the previous file.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"), config);
            // Stored in Program.FrmParent so that the pages and Dispose reach this same window.
            Program.FrmParent = new FrmParent();
            Program.FrmParent.Show();
            return Program.FrmParent;
        }

        private static string Config(string installationFolder, string target, string products)
        {
            // Values are concatenated without XML escaping, so names and paths must not contain &,
            // < or quotes.
            return "<Main><Config><TARGET_PATH>" + target + "</TARGET_PATH><INSTALLATION_FOLDER>" + installationFolder
                + "</INSTALLATION_FOLDER></Config><Products>" + products + "</Products></Main>";
        }

        private static string Product(string element, string name, string url)
        {
            return "<" + element + " Name=\"" + name + "\" URL=\"" + url + "\" />";
        }

        /// <summary>
        /// A file of the test's download source whose content is its name; gives its URL.
        /// </summary>
        private string Serve(string name)
        {
            string path = Path.Combine(folder, "server", name);
            File.WriteAllText(path, name);
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>
        /// Writes a program that writes marker when it runs, so that a test sees it started.
        /// </summary>
        private static void WriteMarkerProgram(string path, string marker)
        {
            AssemblyName name = new AssemblyName(Path.GetFileNameWithoutExtension(path));
            // Save access, and the Save call below, exist only on .NET Framework; the directory
            // given here is where the file is written.
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, Path.GetDirectoryName(path));
            TypeBuilder type = assembly.DefineDynamicModule(name.Name, Path.GetFileName(path)).DefineType("Marker");
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Static | MethodAttributes.Public, typeof(void), Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Ldstr, marker);
            il.Emit(OpCodes.Ldstr, "ran");
            // The emitted body is File.WriteAllText(marker, "ran") with marker as a literal, so
            // the program needs no arguments.
            il.Emit(OpCodes.Call, typeof(File).GetMethod("WriteAllText", new[] { typeof(string), typeof(string) }));
            il.Emit(OpCodes.Ret);
            // The type must be completed before the assembly is saved.
            type.CreateType();
            // Without an entry point, the saved file would not run as a console executable.
            assembly.SetEntryPoint(main, PEFileKinds.ConsoleApplication);
            assembly.Save(Path.GetFileName(path));
        }

        private static void GoToProgressPage()
        {
            Click(WaitFor<FrmWelcomePage>(), "btnNext");
            Click(WaitFor<FrmOptionalPage>(), "btnNext");
        }

        private static CheckBoxEx[] ProductBoxes(FrmOptionalPage page)
        {
            // Only CheckBoxEx children of pnlProducts, in control order.
            return page.Controls.Find("pnlProducts", true)[0].Controls.OfType<CheckBoxEx>().ToArray();
        }

        private static Form Page()
        {
            // Single throws if pnlContent holds no form or more than one.
            return Program.FrmParent.pnlContent.Controls.OfType<Form>().Single();
        }

        private static T WaitFor<T>() where T : Form
        {
            PumpUntil(() => Page() is T);
            return (T)Page();
        }

        private static void PumpUntil(Func<bool> condition)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (!condition())
            {
                // After 20 seconds the assertion fails the test instead of hanging.
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                // Runs pending messages, including timers and callbacks marshalled to this thread,
                // then sleeps 5 ms per round.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private static void Click(Form page, string name)
        {
            // Takes the first control with that name at any depth and fires its Click handlers as
            // a real click would.
            Raise(page.Controls.Find(name, true)[0], "OnClick", EventArgs.Empty);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Picks the overload whose only parameter is exactly e's runtime type, e.g.
            // OnMouseDown(MouseEventArgs).
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
