using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaskTrackAnalyst.Tests
{
	/// <summary>
	/// Starts the program as Main does, as a new user inside the trial, on a UI thread of its own,
	/// and lets a test reach its fields and handlers and answer its dialogs as a user would.
	/// </summary>
	public class Program
	{
		public MainForm Form;
		public string TrialText;

		/// <summary>
		/// Runs body on a fresh STA thread, where the WinForms message loop lives, and rethrows
		/// what it throws.
		/// </summary>
		public static void Run(Action body)
		{
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try { body(); }
				catch (Exception e) { failure = e; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (failure != null)
				throw new Exception(failure.Message, failure);
		}

		/// <summary>
		/// Forgets everything the program stored in the user registry (the tests' own HOME, see
		/// test.runsettings), as for a user who has never run it.
		/// </summary>
		public static void NewUser()
		{
			string name = Application.UserAppDataRegistry.Name;
			Registry.CurrentUser.DeleteSubKeyTree(name.Substring(name.IndexOf('\\') + 1), false);
		}

		/// <summary>
		/// Creates and shows the main form; the trial dialog of the constructor is answered with
		/// its button ("Continue Trial").
		/// </summary>
		public static Program Start()
		{
			Program p = new Program();
			Answer<TrialExpiredDlg>(d => { p.TrialText = d.registerLabel.Text; d.button1.PerformClick(); });
			p.Form = new MainForm();
			p.Form.Show();
			Application.DoEvents();
			return p;
		}

		/// <summary>Closes the window as the user does, answering no dialog.</summary>
		public void Close()
		{
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
		}

		public T Get<T>(string field)
		{
			return (T)Field(field).GetValue(Form);
		}

		public void Set(string field, object value)
		{
			Field(field).SetValue(Form, value);
		}

		FieldInfo Field(string name)
		{
			FieldInfo f = typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			Assert.True(f != null, "no field " + name);
			return f;
		}

		/// <summary>Calls a method or handler of the form by name.</summary>
		public object Call(string method, params object[] args)
		{
			foreach (MethodInfo m in typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
			{
				if (m.Name == method && m.GetParameters().Length == args.Length && Fits(m.GetParameters(), args))
				{
					try { return m.Invoke(Form, args); }
					catch (TargetInvocationException e) { throw e.InnerException; }
				}
			}
			throw new MissingMethodException("MainForm", method);
		}

		static bool Fits(ParameterInfo[] parameters, object[] args)
		{
			for (int i = 0; i < args.Length; i++)
				if (args[i] != null && !parameters[i].ParameterType.IsInstanceOfType(args[i]))
					return false;
			return true;
		}

		/// <summary>
		/// Clicks a tool of the toolbars and menus by its key, as the user does; a disabled tool
		/// can't be clicked.
		/// </summary>
		public void Tool(string key)
		{
			UltraToolbarsManager manager = Get<UltraToolbarsManager>("ultraToolbarsManager1");
			ToolBase tool = manager.Tools[key];
			Assert.True(tool != null, "no tool " + key);
			Assert.True(tool.SharedProps.Enabled, "tool " + key + " is disabled");
			Call("ultraToolbarsManager1_ToolClick", manager, new ToolClickEventArgs(tool));
			Application.DoEvents();
		}

		/// <summary>
		/// Answers the next modal dialog of type T (a form the program shows) with answer, from
		/// inside its message loop, as a user would.
		/// </summary>
		public static void Answer<T>(Action<T> answer) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) =>
			{
				foreach (Form open in new List<Form>(EnumerateForms()))
				{
					T dialog = open as T;
					if (dialog != null && dialog.Visible && dialog.Modal)
					{
						timer.Stop();
						timer.Dispose();
						answer(dialog);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the next Open or Save file dialog (under Mono a form of the FileDialog's own) as
		/// a user does: types path into its file name box and clicks its Open/Save button.
		/// </summary>
		public static void AnswerFile(string path)
		{
			Answer<Form>(d =>
			{
				List<Control> controls = new List<Control> { d };
				for (int i = 0; i < controls.Count; i++)
				{
					foreach (Control c in controls[i].Controls)
						controls.Add(c);
					ComboBox box = controls[i] as ComboBox;
					if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
						box.Text = path;
				}
				d.AcceptButton.PerformClick();
			});
		}

		static IEnumerable<Form> EnumerateForms()
		{
			foreach (Form f in Application.OpenForms)
				yield return f;
		}
	}
}
