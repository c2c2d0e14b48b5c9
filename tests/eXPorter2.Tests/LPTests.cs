using eXPorter2Logic.lp;
using Xunit;

namespace eXPorter2.Tests
{
    /// <summary>
    /// LP steps: a step's index is its place in the LP (the order in which the LP runs its
    /// steps), kept so when steps are added and removed, and a step another step jumps to
    /// cannot be removed.
    /// </summary>
    public class LPTests
    {
        [Fact]
        public void StepsAreNumberedInOrderAndRenumberedAfterARemoval()
        {
            LPLineSet lp = new LPLineSet();
            LPLine first = new LPLineProcControlEnd();
            LPLine second = new LPLineProcControlEnd();
            LPLine third = new LPLineProcControlEnd();
            lp.Add(first);
            lp.Add(second);
            lp.Add(third);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { first.LPLineIndex, second.LPLineIndex, third.LPLineIndex });

            Assert.True(lp.RemoveAt(0));

            Assert.Equal(2, lp.Count);
            Assert.Same(second, lp.GetLine(0));
            Assert.Same(third, lp.GetLine(1));
            Assert.Equal(0, second.LPLineIndex);
            Assert.Equal(1, third.LPLineIndex);
            Assert.True(lp.IsAltered);
        }

        [Fact]
        public void AStepThatAGoToTargetsCannotBeRemovedUntilTheGoToIsGone()
        {
            LPLineSet lp = new LPLineSet();
            LPLine target = new LPLineProcControlEnd();
            LPLineProcControlGoTo goTo = new LPLineProcControlGoTo(0) { gotoLine = target };
            lp.Add(target);
            lp.Add(goTo);

            Assert.False(lp.RemoveAt(0));
            Assert.Equal(2, lp.Count);
            Assert.Same(target, lp.GetLine(0));

            Assert.True(lp.RemoveAt(1));
            Assert.True(lp.RemoveAt(0));
            Assert.Equal(0, lp.Count);
        }
    }
}
