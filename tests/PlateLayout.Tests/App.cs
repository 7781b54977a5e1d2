[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PlateLayout.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using Microsoft.Win32;

	// Starts MainForm as the program does, on a fresh copy of the stand-in RIP, and answers its modal dialogs.
	static class App
	{
		/// <summary>
		/// TrimEnd then '/' leaves exactly one closing slash, whatever the host gave.
		/// </summary>
		public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
		public static string Rip;
		public static List<string> Messages = new List<string>();
		static List<Exception> errors = new List<Exception>();
		static Queue<Action<Form>> handlers = new Queue<Action<Form>>();
		static List<Form> seen = new List<Form>();
		static Dictionary<string, string> data = new Dictionary<string, string>();
		static Timer timer;
		static MainForm last;

		static App()
		{
			// The test host's base folder lacks the closing '/' that a started program's has.
			AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
			setup.ApplicationBase = Dir;
			string tmp = Path.Combine(Path.GetTempPath(), "PlateLayoutTests");
			// Copies and registry from an earlier run are removed, so each run starts empty.
			if(Directory.Exists(tmp)) Directory.Delete(tmp, true);
			// Mono keeps its registry under this folder, so the key Start writes stays inside the
			// temp tree.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(tmp, "registry"));
			foreach(string f in Directory.GetFiles(Dir + "Pristine"))
				data[Dir + (f.EndsWith("PageSize.txt") ? "" : "PlateSetter/") + Path.GetFileName(f)] = File.ReadAllText(f);
			timer = new Timer();
			// A modal dialog blocks the test until it closes. This timer ticks inside that
			// dialog's message loop and answers it.
			timer.Interval = 50;
			timer.Tick += Tick;
			// Exceptions from event handlers land here instead of in the default error dialog.
			Application.ThreadException += delegate(object s, System.Threading.ThreadExceptionEventArgs e) { errors.Add(e.Exception); };
		}

		// What the program threw while handling an event, as the test's own failure.
		static void Throw()
		{
			if(errors.Count == 0) return;
			Exception e = errors[0];
			errors.Clear();
			throw new Exception("The program threw", e);
		}

		// ripPath: the folder the registry names, if not the RIP copy; the copy lacks PlateLayout's procsets, as a new RIP does.
		public static MainForm Start(string ripPath = null)
		{
			if(last != null) last.Dispose();
			foreach(KeyValuePair<string, string> d in data) File.WriteAllText(d.Key, d.Value);
			File.Delete(Path.Combine(Dir, "ref"));
			// A new folder per start, so tests never share RIP files.
			Rip = Path.Combine(Path.GetTempPath(), "PlateLayoutTests", "rip" + Guid.NewGuid().ToString("N")) + "/";
			// CopyDir returns Rip, so the exe lands at the copy's root.
			File.Copy(Path.Combine(Dir, "SDP-RIP.exe"), CopyDir("procsets", "Page Features", "Config/Page Setups") + "SDP-RIP.exe");
			RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Harlequin\\SDP-RIP");
			key.SetValue("Path", ripPath ?? Rip);
			key.Close();
			Messages.Clear();
			handlers.Clear();
			errors.Clear();
			// The timer must run before MainForm can open any dialog.
			timer.Start();
			last = new MainForm();
			last.Show();
			Throw();
			return last;
		}

		static string CopyDir(params string[] subs)
		{
			foreach(string sub in subs)
			{
				Directory.CreateDirectory(Rip + "SW/" + sub);
				foreach(string f in Directory.GetFiles(Path.Combine(Dir, "SW", sub))) File.Copy(f, Rip + "SW/" + sub + "/" + Path.GetFileName(f));
			}
			return Rip;
		}

		public static string PF(string name)
		{
			return Rip + "SW/Page Features/" + name;
		}

		// The next modal form (other than a message box, which is noted and closed) goes to act.
		public static void OnDialog(Action<Form> act)
		{
			handlers.Enqueue(act);
		}

		static void Tick(object sender, EventArgs e)
		{
			// The list is copied first, because closing a form changes OpenForms during the loop.
			foreach(Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
			{
				// Seen keeps a form from being handled again on later ticks.
				if(form is MainForm || !form.Visible || seen.Contains(form)) continue;
				seen.Add(form);
				// Message boxes are recognised by type name and read through a private field,
				// since MessageBox.Show gives no handle to them.
				if(form.GetType().Name == "MessageBoxForm") {
					Messages.Add(Get<string>(form, "msgbox_text"));
					form.Close();
				} else if(handlers.Count > 0) {
					// A dialog whose handler threw is closed, so the test fails instead of waiting.
					try { handlers.Dequeue()(form); } catch(Exception x) { errors.Add(x); form.Close(); }
				}
				else form.Close();
			}
		}

		static FieldInfo Field(Type t, string name)
		{
			// GetField does not return private fields declared on a base class, so each base type
			// is searched in turn.
			for(; t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if(f != null) return f;
			}
			throw new MissingFieldException(name);
		}

		public static T Get<T>(object o, string name)
		{
			return (T)Field(o.GetType(), name).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
		}

		public static void Click(object o, string button)
		{
			Get<Button>(o, button).PerformClick();
			// Exceptions raised inside a dialog's message loop reach errors rather than this call,
			// so they are rethrown here.
			Throw();
		}

		public static void Select(object o, string combo, int index)
		{
			Get<ComboBox>(o, combo).SelectedIndex = index;
		}

		public static void Check(object o, string box)
		{
			Control c = Get<Control>(o, box);
			// Any control that is not a radio button is cast to CheckBox.
			if(c is RadioButton) ((RadioButton)c).Checked = true; else ((CheckBox)c).Checked = true;
		}

		// Types a value into a text box and presses Return.
		public static void Type(MainForm f, string box, string text, string keyHandler)
		{
			TextBox tb = Get<TextBox>(f, box);
			tb.Text = text;
			// The key handler is called directly with the text box as sender, as a Return press
			// would call it.
			Call(f, keyHandler, tb, new KeyEventArgs(Keys.Return));
		}

		public static string[] Save(MainForm f, string name)
		{
			// The comment holds file name, scheme, media and an empty note, tab-joined, as
			// Form_Pagefeature builds it.
			Call(f, "SaveSiCommands", PF(name), name + "\tTest\tSM102\t");
			return File.ReadAllLines(PF(name));
		}
	}
}
