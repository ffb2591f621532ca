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

            Agilent.SAPhysics.PowerRanging.EventShim1.Create((s, o) => { calls++; Assert.Same(sender, s); Assert.Same(outputs, o); })(sender, outputs);
            Agilent.SAPhysics.Aif255PacketNetwork.EventShim1.Create((s, o) => { calls++; Assert.Same(sender, s); Assert.Same(outputs, o); })(sender, outputs);
            Agilent.SAPhysics.PowerAcquisition.EventShim1.Create(new Agilent.SAPhysics.PowerAcquisition.CompleteEventHandler((s, o) => { calls++; Assert.Same(sender, s); Assert.Same(outputs, o); }))(sender, outputs);
            Agilent.SAPhysics.PowerAcquisition.EventShim1.Create(new Agilent.SAPhysics.PowerAcquisition.NewDataEventHandler((s, o) => { calls++; Assert.Same(sender, s); Assert.Same(outputs, o); }))(sender, outputs);

            Assert.Equal(4, calls);
        }
    }
}
