using System.Globalization;
using ACL.Data;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.DDI
{
    [TestFixture]
    public class DDIQueryTest
    {
        DDIGateway _Gateway;

        [SetUp]
        public void SetUp()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            _Gateway = DDIGateway.Start();
            DDIQuery.HOSTNAME = "127.0.0.1";
            DDIQuery.PORT = _Gateway.Port;
        }

        [TearDown]
        public void TearDown() => _Gateway.Dispose();

        [Test]
        public void RunPing_GatewayAnswersPing()
        {
            var query = new DDIQuery();
            var validation = new Validation();
            query.RunPing(5000, validation);
            Assert.IsTrue(validation.Ok);
            Assert.IsInstanceOf<DDIPingRequest>(query.CurrentRequest.FirstRequest);
            Assert.IsInstanceOf<DDIPingResponse>(query.CurrentResponse.FirstResponse);
            Assert.AreEqual(ResponseStatus.Success, query.CurrentResponse.FirstResponse.Status);
            Assert.AreEqual(query.CurrentRequest.FirstRequest.Id, query.CurrentResponse.FirstResponse.Id);
        }
    }
}
