using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace DesignSpace.Tests
{
	/// <summary>
	/// The program as Program.Main starts it, on a UI thread of its own, with the stand-in hosts
	/// of stubs/ as its HTTP proxy. Tests call frmMain's handlers on that thread and answer the
	/// modal windows the handlers open.
	/// </summary>
	sealed class App : IDisposable
	{
		public static readonly string Root = Path.GetFullPath( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "../../../../.." ) );
		public static readonly string Uploads = Path.Combine( Path.GetTempPath(), "designspace-uploads-" + Process.GetCurrentProcess().Id );
		static Process hosts;

		public frmMain Form;
		readonly Thread thread;

		public App()
		{
			StartHosts();
			thread = new Thread( () => typeof( frmMain ).Assembly.EntryPoint.Invoke( null, null ) );
			thread.SetApartmentState( ApartmentState.STA );
			thread.IsBackground = true;
			thread.Start();
			for ( int i = 0; !Started(); i++ )
			{
				Assert.True( i < 600, "frmMain did not start" );
				Thread.Sleep( 100 );
			}
		}

		/// <summary>
		/// Load pumps messages while it fetches images, so a call can run in the middle of it. The
		/// tool tips are set last, with no pumping after them: once they are there, Load is done.
		/// </summary>
		bool Started()
		{
			if ( Form == null )
			{
				Form = Application.OpenForms.OfType<frmMain>().FirstOrDefault();
				return false;
			}
			return Form.IsHandleCreated && Get( () => Field<ToolTip>( "toolTip" ).GetToolTip( Field<ListView>( "lstMyVideos" ) ) ) != "";
		}

		static void StartHosts()
		{
			if ( hosts != null )
				return;
			hosts = Process.Start( new ProcessStartInfo( "python3", "-u stubs/hosts.py 0 " + Uploads )
			{
				WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true
			} );
			Environment.SetEnvironmentVariable( "http_proxy", "http://127.0.0.1:" + hosts.StandardOutput.ReadLine() );
			AppDomain.CurrentDomain.ProcessExit += ( s, e ) => hosts.Kill();
		}

		public void Dispose()
		{
			if ( Form.IsHandleCreated )
				Do( () => Form.Close() );
			thread.Join( 10000 );
		}

		public void Do( Action action )
		{
			Exception error = null;
			Form.Invoke( (Action)( () => { try { action(); } catch ( Exception e ) { error = e; } } ) );
			if ( error != null )
				ExceptionDispatchInfo.Capture( error is TargetInvocationException ? error.InnerException : error ).Throw();
		}

		public T Get<T>( Func<T> read )
		{
			T value = default( T );
			Do( () => value = read() );
			return value;
		}

		public T Field<T>( string name )
		{
			return (T)typeof( frmMain ).GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( Form );
		}

		/// <summary>An attribute of the undo state that is current now.</summary>
		public string State( string attribute )
		{
			return Get( () => Field<XmlDocument>( "saveState" ).DocumentElement.ChildNodes[ Field<int>( "saveStateIndex" ) ].Attributes[ attribute ].Value );
		}

		public int StateCount
		{
			get { return Get( () => Field<XmlDocument>( "saveState" ).DocumentElement.ChildNodes.Count ); }
		}

		/// <summary>Calls a private method of frmMain, such as a handler, on the UI thread.</summary>
		public object Call( string method, params object[] args )
		{
			object result = null;
			Do( () => result = typeof( frmMain ).GetMethod( method, BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( Form, args ) );
			return result;
		}

		/// <summary>Calls a handler with the arguments of a plain click.</summary>
		public void Click( string handler )
		{
			Call( handler, Form, EventArgs.Empty );
		}

		public void Key( string handler, Keys key )
		{
			Call( handler, Form, new KeyEventArgs( key ) );
		}

		/// <summary>
		/// Calls a handler and hands each modal window it opens, in turn, to the next answer,
		/// which must close it. Every answer is used.
		/// </summary>
		public void Modal( string handler, params Action<Form>[] answers )
		{
			Modal( () => Click( handler ), answers );
		}

		public void Modal( Action action, params Action<Form>[] answers )
		{
			Exception error = null;
			var done = new ManualResetEventSlim();
			var seen = new HashSet<Form>( Get( () => Application.OpenForms.Cast<Form>().ToList() ) );
			int next = 0;
			Form.BeginInvoke( (Action)( () =>
			{
				try { action(); }
				catch ( Exception e ) { error = e; }
				finally { done.Set(); }
			} ) );
			for ( int i = 0; !done.Wait( 50 ); i++ )
			{
				Assert.True( i < 1200, "a window stayed open" );
				Do( () =>
				{
					foreach ( Form window in Application.OpenForms.Cast<Form>().Where( f => f.Visible && seen.Add( f ) ).ToList() )
					{
						Assert.True( next < answers.Length, "unexpected window: " + window.Text + " " + MessageText( window ) );
						answers[ next++ ]( window );
					}
				} );
			}
			if ( error != null )
				ExceptionDispatchInfo.Capture( error ).Throw();
			Assert.Equal( answers.Length, next );
		}

		/// <summary>Clicks a menu item, as the user does, through the handler it is wired to.</summary>
		public void Menu( string item )
		{
			Do( () => Field<ToolStripMenuItem>( item ).PerformClick() );
		}

		public void Copy( string text )
		{
			Do( () => Clipboard.SetText( text ) );
		}

		/// <summary>Copies text and clicks a right-click menu item that pastes it.</summary>
		public void Paste( string text, string menuItem, params Action<Form>[] answers )
		{
			Copy( text );
			Modal( () => Menu( menuItem ), answers );
		}

		/// <summary>The text of a MessageBox window.</summary>
		public static string MessageText( Form window )
		{
			FieldInfo text = window.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance );
			return text == null ? null : (string)text.GetValue( window );
		}

		/// <summary>An answer that checks how a MessageBox's text starts and presses a button.</summary>
		public static Action<Form> Message( string text, DialogResult press = DialogResult.OK )
		{
			return window =>
			{
				Assert.StartsWith( text, MessageText( window ) );
				window.DialogResult = press;
			};
		}

		/// <summary>An answer that sets up a common dialog (colour, font, file) and presses OK.</summary>
		public static Action<Form> Dialog<T>( Action<T> set ) where T : CommonDialog
		{
			return window =>
			{
				var dialog = (T)window.GetType().GetField( "owner", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( window );
				set( dialog );
				// Mono's file dialog takes a close that did not come from its own button as Cancel.
				if ( dialog is FileDialog )
					typeof( FileDialog ).GetField( "disable_form_closed_event", BindingFlags.NonPublic | BindingFlags.Instance ).SetValue( dialog, true );
				window.DialogResult = DialogResult.OK;
			};
		}

		/// <summary>An answer that fills a dialog's text boxes by Name and presses OK.</summary>
		public static Action<Form> Fill( params string[] namesAndTexts )
		{
			return window =>
			{
				for ( int i = 0; i < namesAndTexts.Length; i += 2 )
					window.Controls[ namesAndTexts[ i ] ].Text = namesAndTexts[ i + 1 ];
				window.DialogResult = DialogResult.OK;
			};
		}
	}
}
