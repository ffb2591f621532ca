/*
 * Checks that each Create wraps a handler so that calling the result reaches the target once, with
 * the very sender and outputs objects passed in.
 */
using Xunit;

namespace SAPhysics.Tests
{
    public class EventShimTests
    {
        [Fact]
        public void ShimsForwardSenderAndOutputsToTheTarget()
        {
            object sender = new object(), outputs = new object();
            int calls = 0;

            void Target(object s, object o) { calls++; Assert.Same(sender, s); Assert.Same(outputs, o); }

            // Each line wraps and calls at once. The PowerAcquisition shim runs with the target as
            // CompleteEventHandler and as NewDataEventHandler, making four calls.
            Agilent.SAPhysics.PowerRanging.EventShim1.Create(Target)(sender, outputs);
            Agilent.SAPhysics.Aif255PacketNetwork.EventShim1.Create(Target)(sender, outputs);
            Agilent.SAPhysics.PowerAcquisition.EventShim1.Create(new Agilent.SAPhysics.PowerAcquisition.CompleteEventHandler(Target))(sender, outputs);
            Agilent.SAPhysics.PowerAcquisition.EventShim1.Create(new Agilent.SAPhysics.PowerAcquisition.NewDataEventHandler(Target))(sender, outputs);

            Assert.Equal(4, calls);
        }
    }
}
