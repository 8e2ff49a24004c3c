/*
 * Tests WIA image scans two ways: through a stub DDiX server and by loading response XML directly.
 * The first test sends a scan request and a plain WIARequest in one Content. The handler echoes
 * the device and resolutions and appends two images. The second test loads XML written with short
 * element and attribute names and checks that it reads like the long form.
 */
using ACL.Data;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.WIA
{
    [TestFixture]
    public class WIAImageScanTest
    {
        [Test]
        public void ImageScanAndDeviceList_ThroughServer_AnswerImagesAndStatus()
        {
            using var server = DDiXServer.Start();
            server.Answer<WIAImageScanRequest, WIAImageScanResponse>((rq, rp) =>
            {
                rp.Data.Device = rq.Data.Device;
                rp.Data.HorizontalResolution = rq.Data.HorizontalResolution;
                rp.Data.VerticalResolution = rq.Data.VerticalResolution;
                rp.AppendImage(new WIAImage(rp) { Device = rq.Data.Device, Bytes = new byte[] { 0x42, 0x4D, 0x00, 0xFA } });
                // An image with no Bytes set comes back as an empty array, not null.
                rp.AppendImage(new WIAImage(rp) { Device = rq.Data.Device });
            });
            var content = new Content("Labor", "WIA");
            var scan = new WIAImageScanRequest(content) { Id = 1, Verbose = true };
            scan.Data.Device = "Scanner1";
            // Resolution sets at least the horizontal value, which the handler copies back; the
            // VerticalResolution set afterwards arrives as 200.
            scan.Data.Resolution = 300;
            scan.Data.VerticalResolution = 200;
            content.AppendRequest(scan);
            // No handler answers this request. Its reply is expected to be a WIAResponse with
            // class name WIADeviceList and status Success.
            content.AppendRequest(new WIARequest(content) { Id = 2 });

            var back = new Content();
            back.LoadXmlText(Content.PostXml(server.Url + "?wiaimagescan", content.GenXml()), new Validation());

            var response = (WIAImageScanResponse)back.FirstResponse;
            Assert.AreEqual("Scanner1", response.Data.Device);
            Assert.AreEqual(300u, response.Data.Resolution);
            Assert.AreEqual(200u, response.Data.VerticalResolution);
            Assert.AreEqual(2, response.ImageList.Count);
            Assert.AreEqual(new byte[] { 0x42, 0x4D, 0x00, 0xFA }, response[0].Bytes);
            Assert.AreEqual("Scanner1", response[0].Device);
            Assert.AreEqual(new byte[0], response[1].Bytes);
            // An index past the last image gives null.
            Assert.IsNull(response[2]);
            Assert.IsInstanceOf<WIAResponse>(back.ResponseList[1]);
            Assert.AreEqual(ClassNames.WIADeviceList, back.ResponseList[1].ClassName);
            Assert.AreEqual(ResponseStatus.Success, back.ResponseList[1].Status);
        }

        [Test]
        public void ImageScanResponse_LoadsAliasesAndImageList()
        {
            // bytes elements carry flate-encoded text, and decoding "0aff" yields the bytes 0x0A
            // and 0xFF.
            string bytes = ACL.Cryptography.CryptoAdapter.TextFlateEncode("0aff");
            var content = new Content();
            // d with attribute r and child vr carries the resolutions. One i sits directly under
            // response, and two entries sit under images, one of them an image element with
            // attributes.
            content.LoadXmlText($"<DDiXContent><response classname='WIAImageScan'><d r='150'><vr>75</vr></d>"
                + $"<i><bytes>{bytes}</bytes></i><images><image device='S2' bytes='{bytes}'/><i><bytes>{ACL.Cryptography.CryptoAdapter.TextFlateEncode("0")}</bytes></i></images></response></DDiXContent>", new Validation());
            var response = (WIAImageScanResponse)content.FirstResponse;
            Assert.AreEqual(150u, response.Data.HorizontalResolution);
            Assert.AreEqual(75u, response.Data.VerticalResolution);
            // Only the two entries under images are loaded; the i directly under response adds no
            // third image.
            Assert.AreEqual(2, response.ImageList.Count);
            Assert.AreEqual("S2", response.FirstImage.Device);
            Assert.AreEqual(new byte[] { 0x0A, 0xFF }, response.FirstImage.Bytes);
            // The last image, encoded from "0", holds an empty array.
            Assert.AreEqual(new byte[0], response.LastImage.Bytes);
        }
    }
}
