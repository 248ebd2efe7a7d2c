/*
 * Exercises the main form end to end: each test writes the NT version value into the registry,
 * builds and shows the form, then presses buttons or tray menu items and reads back the program
 * calls recorded one line each in the log file. NextLine keeps a cursor into that log, so each
 * assertion consumes the next recorded call in order, while AssertNothingStarted checks that the
 * log was never created. Controls are found by name across the whole control tree, and tray menu
 * items are read from private fields through reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace sysadmintools.Tests
{
	/// <summary>
	/// Drives the real form through its designer-wired buttons and tray items. The test command
	/// puts stubs/ first on PATH and MONO_REGISTRY_PATH on a temporary folder; each test gets its
	/// own STUB_LOG, where the stand-ins record their calls.
	/// </summary>
	[TestFixture]
	public class MainTests
	{
		/// <summary>
		/// The tests expect the CurrentVersion value under this HKLM key to set both the window
		/// title and which task manager program is launched.
		/// </summary>
		const string VersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
		main form;
		string log;
		/// <summary>
		/// Number of log lines NextLine has already returned; it is reset per test so the first
		/// call returns the first line.
		/// </summary>
		int linesRead;

		[SetUp]
		public void SetUp()
		{
			// GetTempFileName creates the file, and deleting it leaves a unique path that does not
			// exist yet, so the file appearing at all means some program was started.
			log = Path.GetTempFileName();
			File.Delete(log);
			linesRead = 0;
			Environment.SetEnvironmentVariable("STUB_LOG", log);
		}

		[TearDown]
		public void TearDown()
		{
			// Form is still null when a test fails before calling Start.
			if (form != null)
				form.Dispose();
			form = null;
			File.Delete(log);
		}

		void Start(string version)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VersionKey))
			{
				// A null version removes the value, and the false argument stops DeleteValue from
				// throwing when it is already absent; the title test expects this to show as
				// version 0.
				if (version == null)
					key.DeleteValue("CurrentVersion", false);
				else
					key.SetValue("CurrentVersion", version);
			}
			form = new main();
			form.Show();
			// Processes queued window messages so the shown form is ready before the test reads or
			// clicks anything.
			Application.DoEvents();
		}

		T Find<T>(string name) where T : Control
		{
			// Searches all nested controls; indexing [0] throws if no control has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		void Type(string box, string text)
		{
			Find<TextBox>(box).Text = text;
		}

		void Click(string button)
		{
			Button b = Find<Button>(button);
			// A button sits either directly on a tab page or in a container on one; its page is
			// selected first because PerformClick only raises Click when the button can be
			// selected.
			TabPage page = b.Parent as TabPage ?? b.Parent.Parent as TabPage;
			if (page != null)
				Find<TabControl>("tabControl1").SelectedTab = page;
			Application.DoEvents();
			b.PerformClick();
		}

		T Field<T>(string name)
		{
			// Tray menu items are not in form.Controls, so they are read from main's private
			// instance fields by name.
			return (T)typeof(main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		void Tray(string item)
		{
			Field<ToolStripMenuItem>(item).PerformClick();
		}

		string NextLine()
		{
			// The started program writes its line asynchronously, so this polls up to 100 times at
			// 50 ms, about five seconds, and returns null if no new line appears, which then fails
			// the equality assertion.
			for (int i = 0; i < 100; i++)
			{
				string[] lines = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
				if (lines.Length > linesRead)
					return lines[linesRead++];
				Thread.Sleep(50);
			}
			return null;
		}

		void AssertNothingStarted()
		{
			// Gives any started program a second to write before the log is checked.
			Thread.Sleep(1000);
			Assert.IsFalse(File.Exists(log), "a program was started");
		}

		[Test]
		public void StartShowsTheNTVersionFromTheRegistry()
		{
			Start("6.3");
			Assert.AreEqual("Windows 管理工具[Windows NT 6.3]", form.Text);
			Assert.AreEqual(4, Find<TabControl>("tabControl1").TabCount);
			form.Dispose();
			Start(null);
			Assert.AreEqual("Windows 管理工具[Windows NT 0]", form.Text);
		}

		[Test]
		public void HideToTrayAndRestore()
		{
			Start(null);
			Click("minbutton");
			Assert.IsFalse(form.Visible);
			Tray("显示主窗口SToolStripMenuItem");
			Assert.IsTrue(form.Visible);
		}

		[Test]
		public void ExitClosesTheFormAndDisposesTheTrayIcon()
		{
			Start(null);
			bool iconDisposed = false;
			Field<NotifyIcon>("notifyIcon1").Disposed += delegate { iconDisposed = true; };
			Tray("退出XToolStripMenuItem");
			Assert.IsTrue(form.IsDisposed);
			Assert.IsTrue(iconDisposed, "the tray icon was not disposed");
		}

		[Test]
		public void AboutShowsBothPictures()
		{
			Start(null);
			Assert.IsNotNull(Find<PictureBox>("pictureBox1").Image);
			Assert.IsNotNull(Find<PictureBox>("pictureBox2").Image);
		}

		[Test]
		public void PowerButtonsAndTrayItems()
		{
			Start(null);
			Type("halttimer", "30");
			Click("haltok");
			// Each expected line is the program name followed by each argument it received in
			// brackets, so how the arguments were split is checked as well.
			Assert.AreEqual("shutdown.exe [-s] [-t] [30]", NextLine());
			Type("reboottimer", "45");
			Click("rebootok");
			Assert.AreEqual("shutdown.exe [-r] [-t] [45]", NextLine());
			Click("quickhalt");
			Assert.AreEqual("shutdown.exe [-s] [-t] [0]", NextLine());
			Tray("快速关机SToolStripMenuItem");
			Assert.AreEqual("shutdown.exe [-s] [-t] [0]", NextLine());
			Click("quickreboot");
			Assert.AreEqual("shutdown.exe [-r] [-t] [0]", NextLine());
			Tray("快速重启RToolStripMenuItem");
			Assert.AreEqual("shutdown.exe [-r] [-t] [0]", NextLine());
			Click("logout");
			Assert.AreEqual("shutdown.exe [-l]", NextLine());
			Tray("注销系统LToolStripMenuItem");
			Assert.AreEqual("shutdown.exe [-l]", NextLine());
			Click("cancelbutton");
			Assert.AreEqual("shutdown.exe [-a]", NextLine());
			Click("lockpc");
			Assert.AreEqual("rundll32.exe [user32.dll,LockWorkStation]", NextLine());
			Tray("快速锁定OToolStripMenuItem");
			Assert.AreEqual("rundll32.exe [user32.dll,LockWorkStation]", NextLine());
		}

		[Test]
		public void BadTimersStartNothing()
		{
			Start(null);
			Type("halttimer", "");
			// Empty or non-numeric text throws FormatException, and 32768, one past Int16.MaxValue
			// of 32767, throws OverflowException; these exceptions propagate out of PerformClick.
			Assert.Throws<FormatException>(() => Click("haltok"));
			Type("halttimer", "abc");
			Assert.Throws<FormatException>(() => Click("haltok"));
			Type("halttimer", "32768");
			Assert.Throws<OverflowException>(() => Click("haltok"));
			Type("reboottimer", "abc");
			Assert.Throws<FormatException>(() => Click("rebootok"));
			// A negative delay parses without error yet must start no program.
			Type("halttimer", "-5");
			Click("haltok");
			AssertNothingStarted();
		}

		[Test]
		public void TaskManagerFollowsTheNTVersion()
		{
			Start("6.1");
			Tray("任务管理器TToolStripMenuItem");
			Assert.AreEqual("taskmgr.exe", NextLine());
			form.Dispose();
			Start("6.3");
			Tray("任务管理器TToolStripMenuItem");
			Assert.AreEqual("TM.exe", NextLine());
		}

		[Test]
		public void TrayTools()
		{
			Start(null);
			Tray("注册表编辑器BToolStripMenuItem");
			Assert.AreEqual("regedit.exe", NextLine());
			Tray("系统配置实用程序MToolStripMenuItem");
			Assert.AreEqual("msconfig.exe", NextLine());
			Tray("directX诊断工具DToolStripMenuItem");
			Assert.AreEqual("dxdiag.exe", NextLine());
			Tray("命令行提示符CToolStripMenuItem");
			Assert.AreEqual("cmd.exe", NextLine());
		}

		[Test]
		public void UserManagementQuotesNameAndPassword()
		{
			Start(null);
			Type("username", "new user");
			Type("newcode", "se\"cret");
			Click("newuser");
			// The space in the name and the quote in the password must reach net.exe unchanged,
			// each within a single argument.
			Assert.AreEqual("net.exe [user] [new user] [se\"cret] [/add]", NextLine());
			Assert.AreEqual("操作成功", Find<Label>("result").Text);
			Find<Label>("result").Text = "";
			Click("chpwd");
			Assert.AreEqual("net.exe [user] [new user] [se\"cret]", NextLine());
			Assert.AreEqual("操作成功", Find<Label>("result").Text);
			Find<Label>("result").Text = "";
			Click("dropuser");
			Assert.AreEqual("net.exe [user] [new user] [/delete]", NextLine());
			Assert.AreEqual("操作成功", Find<Label>("result").Text);
		}

		[Test]
		public void TaskOperations()
		{
			Start(null);
			Type("urlname", "www.example.com");
			Click("urlok");
			Assert.AreEqual("iexplore.exe [www.example.com]", NextLine());
			// Resolved three levels above the test output folder; the extra text "/c dir" must
			// arrive as two separate arguments.
			Type("progname", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/cmd.exe")));
			Type("procext", "/c dir");
			Click("openprog");
			Assert.AreEqual("cmd.exe [/c] [dir]", NextLine());
			Type("procname", "my app.exe");
			Click("fullend");
			Assert.AreEqual("taskkill.exe [/f] [/im] [my app.exe]", NextLine());
			Click("treeend");
			Assert.AreEqual("taskkill.exe [/f] [/t] [/im] [my app.exe]", NextLine());
		}
	}
}
