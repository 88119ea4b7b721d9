using HttpMaster.Texts;
using Xunit;

namespace HttpMaster.Tests
{
    public class TextsTests
    {
        [Fact]
        public void MessagesUseOneResourceManager()
        {
            Assert.Same(Messages.ResourceManager, Messages.ResourceManager);
        }
    }
}
