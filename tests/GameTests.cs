// Windows Forms under Mono wants one UI thread, so no two tests run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace bradeRel.Tests {
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives a shown Form1 through the events that InitializeComponent joins to its handlers:
    /// clicks, key presses and ticks of its own timer. Fields are read by name through reflection.
    /// </summary>
    public sealed class GameTests : System.IDisposable {
        /// <summary>
        /// Any access level, so reflection reaches Form1's private fields and the protected On*
        /// methods that raise events.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets a fresh Form1.
        /// </summary>
        private readonly Form1 form = new Form1();

        public GameTests() {
            // A control's Visible reads false while its form is hidden, so the form is shown
            // before any visibility check.
            form.Show();
        }

        public void Dispose() {
            form.Dispose();
        }

        [Fact]
        public void StartOpensTheTitleScreen() {
            List<string> shown = null;
            List<string> menus = null;
            string caption = null;
            System.Drawing.Size size = System.Drawing.Size.Empty;
            // The entry point runs Application.Run on a second Form1 and blocks until OnNewWindow
            // has read that window and closed it.
            OnNewWindow(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null), started => {
                caption = started.Text;
                size = started.ClientSize;
                // Only visible controls are kept, as Name:Text, which is why the title's expected
                // entry ends at the colon.
                shown = started.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name + ":" + c.Text).ToList();
                menus = started.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text).ToList();
            });

            Assert.Equal("Slime Soccer", caption);
            // Any other size means the layout was scaled to another font; see src/fonts.conf.
            Assert.Equal(new System.Drawing.Size(683, 398), size);
            Assert.Equal(new[] { "Help", "About" }, menus);
            foreach (string expected in new[] { "Title:", "OneGoal:One Goal", "ThreeGoals:Three Goals", "FiveGoals:Five Goals", "TenGoals:Ten Goals", "RedSlimeScore:Red Slime : 0", "BlueSlimeScore:0 : Blue Slime" }) {
                Assert.Contains(expected, shown);
            }
            // The players and Reset belong to play and its end, so the title screen must keep them
            // hidden.
            Assert.DoesNotContain(shown, c => c.StartsWith("RedSlime:") || c.StartsWith("BlueSlime:") || c.StartsWith("YellowBall:") || c.StartsWith("Reset:"));
        }

        [Theory]
        [InlineData("OneGoal", "OneGoalPlay")]
        [InlineData("ThreeGoals", "ThreeGoalsPlay")]
        [InlineData("FiveGoals", "FiveGoalsPlay")]
        [InlineData("TenGoals", "TenGoalsPlay")]
        public void MatchButtonHidesTheTitleAndSetsItsMatch(string button, string match) {
            Click(button);

            foreach (string hidden in new[] { "Title", "OneGoal", "ThreeGoals", "FiveGoals", "TenGoals" }) {
                Assert.False(Control(hidden).Visible, hidden);
            }
            foreach (string player in new[] { "RedSlime", "BlueSlime", "YellowBall" }) {
                Assert.True(Control(player).Visible, player);
            }
            foreach (string flag in new[] { "OneGoalPlay", "ThreeGoalsPlay", "FiveGoalsPlay", "TenGoalsPlay" }) {
                Assert.Equal(flag == match, (bool)Field(flag));
            }
        }

        [Theory]
        [InlineData("RedSlime", Keys.A, Keys.D, Keys.W)]
        [InlineData("BlueSlime", Keys.Left, Keys.Right, Keys.Up)]
        public void KeysSlideAndJumpTheirSlimeInsideTheWindow(string slime, Keys left, Keys right, Keys jump) {
            Control player = Control(slime);
            // Parks the ball far outside the 683-pixel-wide window so it cannot touch the slime.
            Control("YellowBall").Left = 5000;
            int start = player.Left;
            int ground = player.Top;

            // Five ticks run, only the first four with the key held, and the slime must end
            // exactly 20 pixels right of its start.
            Press(right);
            Tick(4);
            Release(right);
            Tick();
            Assert.Equal(start + 20, player.Left);

            Press(left);
            // Holding the key for 150 ticks, far more than the four that gave 20 pixels, checks
            // that Left stops at 0 at the edge instead of going negative.
            Tick(150);
            Release(left);
            Assert.Equal(0, player.Left);

            Press(right);
            Tick(150);
            Release(right);
            // Right stops at the client width, 683 in the title test.
            Assert.Equal(form.ClientSize.Width, player.Right);

            Press(jump);
            Tick();
            Assert.True(player.Top < ground);
        }

        [Theory]
        [InlineData("RedSlime", Keys.W)]
        [InlineData("BlueSlime", Keys.Up)]
        public void JumpStartsOnlyFromTheGrassAndLandsBackOnIt(string slime, Keys jump) {
            Control player = Control(slime);
            Control("YellowBall").Left = 5000;
            int ground = player.Top;
            // The ground the jump leaves and returns to is the grass's top.
            Assert.Equal(Control("Grass").Top, player.Bottom);

            Press(jump);
            Tick(3);
            // A press three ticks into the air must add no lift.
            Press(jump);
            Tick(7);
            // The velocity is 0 at the top of the jump too, and a press there must not jump again.
            Press(jump);
            // The smallest Top over 30 more ticks is the highest point, and 30 ticks are enough to
            // fall back to the grass.
            int peak = player.Top;
            for (int i = 0; i < 30; i++) {
                Tick();
                peak = System.Math.Min(peak, player.Top);
            }

            // One jump rises 45 pixels; more would mean that a mid-air press, or the press at the
            // top, jumped again.
            Assert.Equal(ground - 45, peak);
            Assert.Equal(ground, player.Top);
            Press(jump);
            Tick();
            Assert.True(player.Top < ground);
        }

        [Fact]
        public void BallFallsUnderGravityAndBouncesOffTheGrass() {
            Timer timer = (Timer)Field("Timer");
            Assert.True(timer.Enabled);
            Assert.Equal(20, timer.Interval);
            Control ball = Control("YellowBall");

            Tick(3);
            Assert.Equal(91, ball.Top);
            // Each tick adds 1 to the downward speed, then keeps 98% of it, starting from rest:
            // 0.98, then 1.9404, then 2.881592, compared to nine places.
            Assert.Equal(((0.98 + 1) * 0.98 + 1) * 0.98, (double)Field("YellowBallSpeedY"), 9);

            // Ticks until the speed stops being downward, which marks the bounce; the 100-tick cap
            // stops a ball that never bounces from looping forever.
            for (int i = 0; i < 100 && (double)Field("YellowBallSpeedY") > 0; i++) {
                Tick();
            }
            // On the bounce tick the ball sits exactly on the grass, and the next tick lifts it.
            Assert.Equal(Control("Grass").Top, ball.Bottom);
            Tick();
            Assert.True(ball.Bottom < Control("Grass").Top);
        }

        [Fact]
        public void BallBouncesOffTheWallsAndTheCeiling() {
            Control ball = Control("YellowBall");

            // Each wall flips the horizontal speed and keeps its size: 7 becomes -7 here, and -5
            // becomes 5 below.
            Ball(660, 100, 7, 0);
            Tick();
            Assert.Equal(-7, (double)Field("YellowBallSpeedX"));

            Ball(2, 100, -5, 0);
            Tick();
            Assert.Equal(5, (double)Field("YellowBallSpeedX"));

            // Rising at 10 from 3 pixels below the ceiling, the ball is held at Top 0 and turned
            // downward.
            Ball(300, 3, 0, -10);
            Tick();
            Assert.Equal(0, ball.Top);
            Assert.True((double)Field("YellowBallSpeedY") > 0);
        }

        [Fact]
        public void SlimeSendsTheBallAwayFromItsDomeCentre() {
            // Red's dome centre is (85, 323); a ball centred at (95, 282) leaves up and right.
            Ball(82, 269, 0, 0);
            // The ball is 26 pixels square, its centre 13 pixels right of and below its location,
            // so its offset from Red's centre is (10, -41).
            Tick();
            Assert.Equal(5, (double)Field("YellowBallSpeedX"));
            Assert.Equal(-20, (double)Field("YellowBallSpeedY"));

            // Blue's dome centre is (598, 323); a ball centred at (588, 282) leaves up and left.
            Ball(575, 269, 0, 0);
            // The mirrored offset (-10, -41) gives mirrored speeds.
            Tick();
            Assert.Equal(-5, (double)Field("YellowBallSpeedX"));
            Assert.Equal(-20, (double)Field("YellowBallSpeedY"));
        }

        [Fact]
        public void GoalInTheRightNetScoresForRedAndRestartsFromKickOff() {
            // Ten goals, so one goal does not end the match.
            Click("TenGoals");
            // Both slimes are moved off their start spots so the assertions below show that a goal
            // puts them back.
            Control("RedSlime").Left = 200;
            Control("BlueSlime").Left = 400;

            Score(red: true);

            Assert.Equal("Red Slime : 1", Control("RedSlimeScore").Text);
            Assert.Equal("0 : Blue Slime", Control("BlueSlimeScore").Text);
            // The dome centres 85 and 598 from the dome test lie 39 pixels right of these lefts,
            // 46 and 559.
            Assert.Equal(new System.Drawing.Point(327, 90), Control("YellowBall").Location);
            Assert.Equal(new System.Drawing.Point(46, 281), Control("RedSlime").Location);
            Assert.Equal(new System.Drawing.Point(559, 281), Control("BlueSlime").Location);
            Assert.Equal(0, (double)Field("YellowBallSpeedX"));
            Assert.Equal(0, (double)Field("YellowBallSpeedY"));
        }

        [Fact]
        public void LeftNetScoresForBlueAndANetsTopBouncesWithoutScoring() {
            Click("TenGoals");
            Score(red: false);
            Assert.Equal("1 : Blue Slime", Control("BlueSlimeScore").Text);
            Assert.Equal("Red Slime : 0", Control("RedSlimeScore").Text);
            Assert.Equal(new System.Drawing.Point(327, 90), Control("YellowBall").Location);

            // Falling at 5 onto the right net's top, the ball bounces up and neither score
            // changes.
            Ball(645, 220, 0, 5);
            Tick();
            Assert.True((double)Field("YellowBallSpeedY") < 0);
            Assert.Equal(0, (int)Field("RedScore"));
            Assert.Equal(1, (int)Field("BlueScore"));
        }

        [Theory]
        [InlineData("OneGoal", 1, true)]
        [InlineData("OneGoal", 1, false)]
        [InlineData("ThreeGoals", 3, true)]
        [InlineData("ThreeGoals", 3, false)]
        [InlineData("FiveGoals", 5, true)]
        [InlineData("FiveGoals", 5, false)]
        [InlineData("TenGoals", 10, true)]
        [InlineData("TenGoals", 10, false)]
        public void MatchIsWonAtItsTargetAndNotBefore(string button, int target, bool red) {
            Click(button);
            // Each pass scores once per side, so the loop ends level at target-1 apiece: 2:2 for
            // ThreeGoals, and no pass at all for OneGoal.
            for (int goal = 1; goal < target; goal++) {
                Score(red: true);
                Score(red: false);
            }
            Assert.False(Control("RedLabel").Visible);
            Assert.False(Control("BlueLabel").Visible);
            Assert.False(Control("Reset").Visible);

            // This goal takes one side to the target, such as 3:2 for ThreeGoals, and only that
            // side's label must appear.
            Score(red);

            Assert.Equal(red, Control("RedLabel").Visible);
            Assert.Equal(!red, Control("BlueLabel").Visible);
            Assert.True(Control("Reset").Visible);
        }

        [Fact]
        public void ResetBringsBackTheTitleAndClearsTheMatch() {
            Click("OneGoal");
            Score(red: true);
            Assert.True(Control("RedLabel").Visible);

            Click("Reset");

            foreach (string shown in new[] { "Title", "OneGoal", "ThreeGoals", "FiveGoals", "TenGoals" }) {
                Assert.True(Control(shown).Visible, shown);
            }
            foreach (string hidden in new[] { "RedSlime", "BlueSlime", "YellowBall", "RedLabel", "BlueLabel", "Reset" }) {
                Assert.False(Control(hidden).Visible, hidden);
            }
            Assert.Equal("Red Slime : 0", Control("RedSlimeScore").Text);
            Assert.Equal("0 : Blue Slime", Control("BlueSlimeScore").Text);
            Assert.Equal(0, (int)Field("RedScore"));
            Assert.Equal(0, (int)Field("BlueScore"));

            // A red goal in a three-goal match must not win, which shows that Reset cleared both
            // the one-goal setting and the score.
            Click("ThreeGoals");
            Score(red: true);
            Assert.False(Control("RedLabel").Visible);
        }

        [Theory]
        [InlineData("instructionsToolStripMenuItem", "Help", "Instructions")]
        [InlineData("programmerToolStripMenuItem", "About", "About")]
        public void MenuItemShowsItsMessageBox(string item, string menu, string caption) {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)Field(item);
            Assert.Equal(menu, menuItem.OwnerItem.Text);
            string shown = null;
            // PerformClick opens the message box and runs it modally; OnNewWindow reads the box's
            // caption and closes it so the click returns.
            OnNewWindow(menuItem.PerformClick, box => shown = box.Text);

            Assert.Equal(caption, shown);
        }

        /// <summary>
        /// Runs open with a timer going, which hands the first window other than the test's form to
        /// look and then closes it, so that open's message loop ends.
        /// </summary>
        private void OnNewWindow(System.Action open, System.Action<Form> look) {
            // Ticks are handled by whatever message loop open runs, so look is called while open
            // is still blocked inside it.
            using (Timer timer = new Timer { Interval = 200 }) {
                timer.Tick += (sender, e) => {
                    // Any open form other than the test's own is the new window; until one
                    // appears, each 200 ms tick does nothing.
                    Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(other => other != form);
                    if (window != null) {
                        // The timer is stopped first, so a later tick cannot handle the same
                        // window again while it closes.
                        timer.Stop();
                        look(window);
                        // Closing ends the loop that open is blocked in, so open returns and the
                        // timer is disposed.
                        window.Close();
                    }
                };
                timer.Start();
                open();
            }
        }

        private object Field(string name) {
            // An unknown name makes GetField return null, so a typo fails as a
            // NullReferenceException.
            return typeof(Form1).GetField(name, Members).GetValue(form);
        }

        private Control Control(string name) {
            return (Control)Field(name);
        }

        private static void Raise(object target, string method, System.EventArgs e) {
            // Calls a protected On* method, which raises the event, so every handler subscribed to
            // it runs.
            target.GetType().GetMethod(method, Members).Invoke(target, new object[] { e });
        }

        private void Click(string control) {
            Raise(Control(control), "OnClick", System.EventArgs.Empty);
        }

        private void Press(Keys key) {
            Raise(form, "OnKeyDown", new KeyEventArgs(key));
        }

        private void Release(Keys key) {
            Raise(form, "OnKeyUp", new KeyEventArgs(key));
        }

        private void Tick(int times = 1) {
            for (int i = 0; i < times; i++) {
                // Raises the timer's Tick at once, so steps don't wait out the 20 ms interval or
                // depend on real time.
                Raise(Field("Timer"), "OnTick", System.EventArgs.Empty);
            }
        }

        private void Ball(int left, int top, double speedX, double speedY) {
            Control("YellowBall").Location = new System.Drawing.Point(left, top);
            // Speeds go in as double because SetValue needs the field's own type; a boxed int
            // would be rejected.
            typeof(Form1).GetField("YellowBallSpeedX", Members).SetValue(form, speedX);
            typeof(Form1).GetField("YellowBallSpeedY", Members).SetValue(form, speedY);
        }

        /// <summary>
        /// Sends the ball into the right net from its left side (red) or the left net from its right
        /// side (blue), clear of both slimes at kick-off, for one tick.
        /// </summary>
        private void Score(bool red) {
            if (red) {
                Ball(610, 250, 10, 0);
            } else {
                Ball(50, 250, -20, 0);
            }
            Tick();
        }
    }
}
