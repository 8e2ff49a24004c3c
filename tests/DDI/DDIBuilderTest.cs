/*
 * Tests DDIBuilder's factories by serialising the built Content with GenXml and reading the XML
 * back into a new Content. Each assertion therefore checks what survives the round trip, not the
 * in-memory objects. The cases are a task-management set request, and a series-state management
 * request that takes one Id per series from a ref counter. The third is a storage-information
 * response carrying a container, a directory, statistics and task info. SetUp pins the current
 * culture to de-DE, so parsing and formatting do not depend on the machine's locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ACL.Data;
using BRARETIA.IO.DOX;
using NUnit.Framework;

namespace BRARETIA.IO.DDI
{
    [TestFixture]
    public class DDIBuilderTest
    {
        [SetUp]
        public void SetUp() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        /// <summary>
        /// Fails the test with Validation's text if the generated XML does not load, otherwise
        /// returns the reloaded copy.
        /// </summary>
        static Content Reread(Content content)
        {
            var read = new Content();
            var validation = new Validation();
            read.LoadXmlText(content.GenXml(), validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            return read;
        }

        [Test]
        public void CreateRequest_TaskManagement_Set_ReadsBackAsSetRequest()
        {
            // Description is set here, but the reread task has a null Description, so the set
            // request does not carry it.
            var task = new DDITask { TaskUID = "T1", Priority = 2.5m, State = TaskStates.Started, RetryCount = 3, Description = "not sent" };
            // 7 becomes the request Id, as checked after the reread.
            Content content = DDIBuilder.CreateRequest_TaskManagement_Set(task, DDISet.ActiveStates.Deactive, 7, false, "JPView", "D-Icom");

            // The cast shows the reread first request keeps its concrete request type and
            // primitive.
            var request = (DDITaskManagementRequest)Reread(content).FirstRequest;
            Assert.AreEqual(7u, request.Id);
            var set = (DDISet)request.Primitive;
            Assert.AreEqual(DDISet.ActiveStates.Deactive, set.Active);
            Assert.AreEqual("T1", set.FirstTask.TaskUID);
            Assert.AreEqual(2.5m, set.FirstTask.Priority);
            Assert.AreEqual(TaskStates.Started, set.FirstTask.State);
            Assert.AreEqual(3u, set.FirstTask.RetryCount);
            Assert.IsNull(set.FirstTask.Description);
        }

        [Test]
        public void CreateRequest_ManagementSeries_State_OneRequestPerSeriesWithStatus()
        {
            // id goes in by ref and advances once per series: starting at 5, the two series get
            // Ids 5 and 6 and id is left at 7.
            uint id = 5;
            // Management_GetSeries(null) yields a series whose UID can be set afterwards; only the
            // second one gets "1.2.3", and that is the one checked through LastRequest.
            var series = new List<DOXSeries> { DDIBuilder.Management_GetSeries(null), DDIBuilder.Management_GetSeries(null) };
            series[1].ElementSeriesUID.Value = "1.2.3";
            Content content = DDIBuilder.CreateRequest_ManagementSeries_State(DDISLMStatusStatus.Archived, series, ref id, true, "JPView", "D-Icom");

            Assert.AreEqual(7u, id);
            Content read = Reread(content);
            Assert.AreEqual(2, read.RequestList.Count);
            var request = (DDIManagementRequest)read.LastRequest;
            Assert.AreEqual(6u, request.Id);
            DOXLevel level = ((DDIState)request.Primitive).FirstLevel;
            Assert.IsTrue(level.IsSeries);
            Assert.AreEqual("1.2.3", level.ElementSeriesUID.Value);
            // The status travels as an element with tag 6873,0071 whose value is the enum name,
            // here "Archived".
            Assert.AreEqual("Archived", level.GetElementByTag("6873,0071").Value);
        }

        [Test]
        public void DDIResponse_ContainerStatisticTaskInfo_RoundTrip()
        {
            var content = new Content("D-Icom", "JPView");
            var response = new DDIStorageInformationResponse(content) { Id = 1 };
            var data = new DDIData(response);
            // Response and data point at each other: DDIData is built with the response and is
            // then assigned as its Primitive.
            response.Primitive = data;
            var container = new DDIContainer { Name = "C1" };
            container.AppendDirectory(new DDIDirectory { Name = "d1", Capacity = 2000, Used = 500, HighWater = 90 });
            // MinStudyDate carries a time of day, and the reread value must match it to the
            // second.
            var statistic = new DDIStatistic { StudyCount = 10, MinStudyDate = new DateTime(2020, 12, 31, 10, 0, 0) };
            statistic.AppendSLMLevel(new DDISLMLevel { Level = 2, StudyCount = 4 });
            statistic.AppendSLMStatus(new DDISLMStatus { Status = DDISLMStatusStatus.Ready, StudyCount = 6 });
            container.Statistic = statistic;
            data.AppendContainer(container);
            data.TaskInfo = new DDITaskInfo { ImportDirectory = "/import", Active = true };
            content.AppendResponse(response);

            // Everything asserted below comes from the reloaded copy, reached through its first
            // response's primitive.
            DDIPrimitive read = ((DDIStorageInformationResponse)Reread(content).FirstResponse).Primitive;
            DDIContainer c = read.FirstContainer;
            Assert.AreEqual("C1", c.Name);
            Assert.AreEqual(500ul, c.FirstDirectory.Used);
            Assert.AreEqual(90u, c.FirstDirectory.HighWater);
            Assert.AreEqual(new DateTime(2020, 12, 31, 10, 0, 0), c.Statistic.MinStudyDate);
            Assert.AreEqual(4u, c.Statistic.FirstSLMLevel.StudyCount);
            Assert.AreEqual(DDISLMStatusStatus.Ready, c.Statistic.FirstSLMStatus.Status);
            Assert.AreEqual("/import", read.TaskInfo.ImportDirectory);
            Assert.IsTrue(read.TaskInfo.Active);
        }
    }
}
