using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zalvevik;
using Zalvevik.Design;

namespace Zalvevik.Tests
{
	public class DialogTests
	{
		static Control Find(Form form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		[Fact]
		public void AboutDialogShowsWhatItIsGiven()
		{
			using(Bitmap image = new Bitmap(40, 20))
			using(AboutDialog about = new AboutDialog("About caption", "See http://localhost/", "Version 1.2 & more", "The message", image))
			{
				Assert.Equal("About caption", about.Text);
				Assert.Equal("See http://localhost/", Find(about, "richTextBox1").Text);
				Assert.Equal("Version 1.2 & more", Find(about, "label1").Text);
				Assert.Equal("The message", Find(about, "textbox").Text);
				Assert.Same(image, ((PictureBox)Find(about, "picture")).Image);
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void AboutDialogOkAndEscapeEndWithCancel(bool escape)
		{
			using(AboutDialog about = new AboutDialog("c", "", "", "", null))
			{
				about.Shown += (s, e) =>
				{
					// Escape goes through the form's own key handling, as a key press does
					Message key = Message.Create(about.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
					if(escape)
						about.PreProcessMessage(ref key);
					else
						((Button)Find(about, "buttonOK")).PerformClick();
				};
				using(Timer fallback = new Timer())
				{
					// ends a dialog that the key or click left open, so the test fails instead of hanging
					fallback.Interval = 5000;
					fallback.Tick += (s, e) => about.DialogResult = DialogResult.Abort;
					fallback.Start();
					Assert.Equal(DialogResult.Cancel, about.ShowDialog());
				}
			}
		}

		[Fact]
		public void DemoDialogIsCentredTopmostAndOkClosesIt()
		{
			DemoDialog demo = new DemoDialog();
			bool closed = false;
			demo.FormClosed += (s, e) => closed = true;
			demo.Show();
			Assert.True(demo.TopMost);
			Rectangle screen = Screen.FromControl(demo).Bounds;
			Assert.InRange(demo.Left - (screen.Width - demo.Width) / 2, -1, 1);
			Assert.InRange(demo.Top - (screen.Height - demo.Height) / 2, -1, 1);
			((Button)Find(demo, "button1")).PerformClick();
			Assert.True(closed);
			Assert.True(demo.IsDisposed);
		}

		[LicenseProvider(typeof(ZalvevikLicenseProvider))]
		class Licensed { }

		class SavedKey : LicenseContext
		{
			public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly)
			{
				return type.FullName + ",1.2.3.4.5.6.7.8";
			}
		}

		[Fact]
		public void LicenceIsRefusedWithoutAValidKey()
		{
			Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Licensed)));
			Assert.Null(new ZalvevikLicenseProvider().GetLicense(new SavedKey(), typeof(Licensed), null, false));
		}
	}
}
