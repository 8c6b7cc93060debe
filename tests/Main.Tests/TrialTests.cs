/*
 * Runs Program.Main and the windows' registration paths against a licensing registry key each test
 * sets. RunProgram invokes Main by reflection with a timer that closes every open form after 5
 * seconds; the timer firing is how a test learns Main ran a window rather than returning by
 * itself. The tests cover the 30 day trial, the registered flag, the register dialog, the about
 * box and closing a window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Main.Tests
{
    public class TrialTests : WindowTest
    {
        /// <summary>Program.Main with these arguments; true when it ran a window.</summary>
        private static bool RunProgram(params string[] args)
        {
            // Stays false when Main returns within 5 seconds; the timer can only tick while Main
            // is pumping messages.
            bool ran = false;
            // Should Main run the window, this ends it.
            Timer guard = new Timer();
            guard.Interval = 5000;
            guard.Tick += delegate
            {
                guard.Stop();
                ran = true;
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Close();
            };
            guard.Start();
            typeof(Local).Assembly.GetType("Main.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args });
            guard.Dispose();
            return ran;
        }

        [Theory]
        [InlineData("")]
        [InlineData("client")]
        public void After30DaysTheRegisterDialogOpensAndTheProgramEndsWithoutItsWindow(string window)
        {
            Camera("cam0", Color.Red);
            // Installed 31 days ago puts the start one day past the trial, shown as -1 remaining
            // days.
            Option("installingdate", DateTime.Today.AddDays(-31).ToShortDateString(), Licensing);

            // Both the local start, with an empty argument, and the client start must end without
            // their window.
            Assert.False(RunProgram(window));
            Form register = Dialogs.OfType<frmRegister>().Single();
            Assert.Equal("There are remaining days: -1", register.Text);
        }

        [Fact]
        public void AnUnregisteredStartIsTitledSoAndRecordsTheInstallDate()
        {
            Camera("cam0", Color.Red);
            Local local = Open(() => new Local());
            Assert.EndsWith(" (Unregistered Version)", local.Text);
            // The first start writes today as the install date under the licensing key.
            Assert.Equal(DateTime.Today.ToShortDateString(), GetOption("installingdate", Licensing));
        }

        [Fact]
        public void ARegisteredStartIsNotLimited()
        {
            Camera("cam0", Color.Red);
            Option("installingdate", DateTime.Today.AddDays(-31).ToShortDateString(), Licensing);
            // Registed set to 1 must outweigh the expired install date.
            Option("Registed", "1", Licensing);
            Assert.True(RunProgram());
            Assert.Empty(Dialogs.OfType<frmRegister>());
        }

        [Fact]
        public void RegisterAsksForAnEmptyCodeAndRefusesAWrongOne()
        {
            Camera("cam0", Color.Red);
            Local local = Open(() => new Local());
            Click(local, "menuRegister");
            frmRegister register = Application.OpenForms.OfType<frmRegister>().Single();

            Click(register, "btnRegister");
            // The last message is the box shown for this click, since clicks add in order.
            Assert.Equal("Please enter your registration code.", Messages.Last());
            Get<TextBox>(register, "txtCode").Text = "ABCD-1234-EFGH";
            Click(register, "btnRegister");
            Assert.Equal("The registration code is not valid.", Messages.Last());
            // A refused code writes neither the flag nor the code.
            Assert.Null(GetOption("Registed", Licensing));
            Assert.Null(GetOption("REGISTCODE", Licensing));
            register.Close();
        }

        [Fact]
        public void VersionInfoShowsTheProgramsVersion()
        {
            Server server = Open(() => new Server());
            Click(server, "menuAbout");
            About about = Application.OpenForms.OfType<About>().Single();
            // The label shows the assembly version after the word Version.
            Assert.Equal("Version " + typeof(Local).Assembly.GetName().Version, Get<Label>(about, "lblVersion").Text);
            about.Close();
        }

        [Fact]
        public void ClosingAWindowEndsIt()
        {
            Camera("cam0", Color.Red);
            Local local = Open(() => new Local());
            local.Close();
            // Closing both disposes the window and leaves no form open.
            Assert.True(local.IsDisposed);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }
    }
}
