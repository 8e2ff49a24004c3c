/*
 * Builds the request trees for the DDI and DOX message layer. Every public method returns a
 * Content addressed from callingAE to calledAE that holds one or more requests. Each request is
 * built top-down. The request is created under the Content, and a primitive (find, set, store,
 * update, move and so on) is created under the request and linked back through request.Primitive.
 * Payloads such as containers, tasks, log entries or DOX levels are appended to the primitive, and
 * the request is appended to the Content last. Overloads without an id start numbering at 1, and
 * most overloads taking ref uint id advance it by one per request built. The Management_Get*
 * helpers build query-level templates with fixed DICOM-style tags and fill them from a given
 * DOXLevel.
 */
using System.Collections.Generic;

using BRARETIA.IO.DOX;

namespace BRARETIA.IO.DDI
{
	/// <summary>
	/// Declared abstract and holding only static methods, so it is used through the type name and
	/// keeps no state between calls. Each call builds fresh request objects. It attaches the
	/// caller's payload objects as given and, in the State builders, edits them.
	/// </summary>
	public abstract class DDIBuilder
	{
		// ###########################################################
		// #################### request constructors #################
		// ###########################################################
		#region request constructors
		
		// ------------------- StorageInformation -------------------------
		public static Content CreateRequest_StorageInformation_Find(string containername, bool verbose, string callingAE, string calledAE)
		{
			// Convenience overload that fixes the request id at 1 and delegates. Every overload
			// below without an id parameter follows this same pattern of a local id of 1 passed on
			// to the full version.
			uint id = 1;
			return CreateRequest_StorageInformation_Find(containername, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- StorageInformation -------------------------
		public static Content CreateRequest_StorageInformation_Find(string containername, uint id, bool verbose, string callingAE, string calledAE)
		{
			// The Content carries the calling and called AE titles and is the root that the single
			// request of this method is appended to.
			Content content = new Content(callingAE, calledAE);
			
			// The request gets the Content as its parent at construction. It is added to the
			// Content only by AppendRequest at the end, after its id, verbose flag and primitive
			// are set.
			DDIStorageInformationRequest request = new DDIStorageInformationRequest(content);
				request.Id = id;
				request.Verbose = verbose;

			// The Find primitive takes the request as parent and is then linked back through
			// request.Primitive, so request and primitive refer to each other.
			DDIPrimitive primitive = new DDIFind(request);
				request.Primitive = primitive;
			
			// A null or empty containername adds no container, leaving the find with no container
			// at all. Otherwise exactly one container named after the argument is appended; for
			// example "archive" yields one DDIContainer whose Name is "archive".
			if(!string.IsNullOrEmpty(containername))
			{
				DDIContainer container= new DDIContainer(primitive);
					container.Name = containername;
				primitive.AppendContainer(container);
			}
			// Appended last, so the Content receives the fully populated request. The returned
			// Content holds exactly this one request.
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- StorageInformation -------------------------
		public static Content CreateRequest_StorageInformation_Set(DDIContainer container, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1; the container passes through unchanged.
			return CreateRequest_StorageInformation_Set(container, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- StorageInformation -------------------------
		public static Content CreateRequest_StorageInformation_Set(DDIContainer container, uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same skeleton as the storage find, but with a Set primitive and a container supplied
			// by the caller instead of one built from a name.
			Content content = new Content(callingAE, calledAE);

			DDIStorageInformationRequest request = new DDIStorageInformationRequest(content);
			request.Id = id;
			request.Verbose = verbose;

			DDIPrimitive primitive = new DDISet(request);
				request.Primitive = primitive;
			// The caller's container is appended as passed. Unlike the find builders, no null or
			// name check is made here and no new container is built under the primitive.
			primitive.AppendContainer(container);
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- SystemInformation -------------------------
		public static Content CreateRequest_SystemInformation_Find(string containername, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the system information find below.
			return CreateRequest_SystemInformation_Find(containername, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- SystemInformation -------------------------
		public static Content CreateRequest_SystemInformation_Find(string containername, uint id, bool verbose, string callingAE, string calledAE)
		{
			// Mirrors the storage information find exactly, differing only in building a
			// DDISystemInformationRequest.
			Content content = new Content(callingAE, calledAE);
			
			DDISystemInformationRequest request = new DDISystemInformationRequest(content);
				request.Id = id;
				request.Verbose = verbose;
			
			DDIPrimitive primitive = new DDIFind(request);
				request.Primitive = primitive;
			
			// Same rule as the storage find: a container is added only for a non-empty name, so
			// null and "" both produce a find with no container.
			if(!string.IsNullOrEmpty(containername))
			{
				DDIContainer container= new DDIContainer(primitive);
					container.Name = containername;
				primitive.AppendContainer(container);
			}
			
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- TaskManagement -------------------------
		public static Content CreateRequest_TaskManagement_Find(string taskuid, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1; taskuid passes through unchanged.
			return CreateRequest_TaskManagement_Find(taskuid, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- TaskManagement -------------------------
		public static Content CreateRequest_TaskManagement_Find(string taskuid, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content content = new Content(callingAE, calledAE);
			
			// A task management request wraps a Find primitive whose optional payload is a
			// DDITask, not a container.
			DDITaskManagementRequest request = new DDITaskManagementRequest(content);
				request.Id = id;
				request.Verbose = verbose;

			DDIPrimitive primitive = new DDIFind(request);
				request.Primitive = primitive;
				
			// Only a non-empty taskuid adds a DDITask, and that task carries nothing but the UID.
			// With null or empty the find primitive has no task.
			if(!string.IsNullOrEmpty(taskuid))
			{
				DDITask task = new DDITask(primitive);
					task.TaskUID = taskuid;
				primitive.AppendTask(task);
			}
			
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- TaskManagement -------------------------
		public static Content CreateRequest_TaskManagement_Remove(string taskuid, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the remove builder below.
			return CreateRequest_TaskManagement_Remove(taskuid, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- TaskManagement -------------------------
		public static Content CreateRequest_TaskManagement_Remove(string taskuid, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content content = new Content(callingAE, calledAE);
			DDITaskManagementRequest request = new DDITaskManagementRequest(content);
				request.Id = id;
				request.Verbose = verbose;

			// DDIRemove is the same primitive type used by the management Remove builders further
			// down. Here it carries a task identified by UID instead of a DOX level.
			DDIPrimitive primitive = new DDIRemove(request);
				request.Primitive = primitive;
			
			// As with the find, a null or empty taskuid leaves the remove primitive with no task
			// attached.
			if(!string.IsNullOrEmpty(taskuid))
			{
				DDITask task = new DDITask(primitive);
					task.TaskUID = taskuid;
				primitive.AppendTask(task);
			}
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- TaskManagement -------------------------
		public static Content CreateRequest_TaskManagement_Set(DDITask task, DDISet.ActiveStates active, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1; task and active state pass through unchanged.
			return CreateRequest_TaskManagement_Set(task, active, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- TaskManagement -------------------------
		public static Content CreateRequest_TaskManagement_Set(DDITask task, DDISet.ActiveStates active, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content content = new Content(callingAE, calledAE);
			DDITaskManagementRequest request = new DDITaskManagementRequest(content);
				request.Id = id;
				request.Verbose = verbose;
			
			// Typed as DDISet rather than DDIPrimitive so that Active can be assigned before the
			// primitive is linked to the request.
			DDISet primitive = new DDISet(request);
				primitive.Active = active;
				request.Primitive = primitive;
			
			// A null task produces a set carrying only the Active state and no task.
			if(task != null)
			{
				// A fresh DDITask is created under the new primitive and filled from the caller's
				// task, instead of appending the caller's object. Only the six fields copied below
				// travel with the request. The caller's task is only read.
				DDITask usetask = new DDITask(primitive);
				usetask.TaskUID = task.TaskUID;
				usetask.Priority = task.Priority;
				usetask.State = task.State;
				usetask.RetryCount = task.RetryCount;
				usetask.RetryTimeout = task.RetryTimeout;
				usetask.MaxNumRetries = task.MaxNumRetries;
				primitive.AppendTask(usetask);
			}
			content.AppendRequest(request);
			return content;
		}

		// ------------------- SystemProtokoll -------------------------
		public static Content CreateRequest_SystemProtocol_Find(string containername, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the system protocol find below.
			return CreateRequest_SystemProtocol_Find(containername, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- SystemProtokoll -------------------------
		public static Content CreateRequest_SystemProtocol_Find(string containername, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content content = new Content(callingAE, calledAE);
			
			// Same find skeleton as the storage and system information builders, with a
			// DDISystemProtocolRequest as the request type.
			DDISystemProtocolRequest request = new DDISystemProtocolRequest(content);
				request.Id = id;
				request.Verbose = verbose;
			
			DDIPrimitive primitive = new DDIFind(request);
				request.Primitive = primitive;
			
			// Container added only for a non-empty name, exactly as in the other find builders.
			if(!string.IsNullOrEmpty(containername))
			{
				DDIContainer container = new DDIContainer(primitive);
					container.Name = containername;
				primitive.AppendContainer(container);
			}
			
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- SyslogStorage -------------------------
		public static Content CreateRequest_SyslogStorage_Store(DDILogEntry logentry, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the single-entry store overload, which in turn routes to the
			// list version.
			return CreateRequest_SyslogStorage_Store(logentry, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- SyslogStorage -------------------------
		public static Content CreateRequest_SyslogStorage_Store(DDILogEntry logentry, uint id, bool verbose, string callingAE, string calledAE)
		{
			// Wraps the single entry in a one-element list so that single and list stores share
			// one body. The given id is passed on unchanged.
			return CreateRequest_SyslogStorage_Store(new List<DDILogEntry>{logentry}, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- SyslogStorage -------------------------
		public static Content CreateRequest_SyslogStorage_Store(List<DDILogEntry> logentryList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the list store builder.
			return CreateRequest_SyslogStorage_Store(logentryList, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- SyslogStorage -------------------------
		public static Content CreateRequest_SyslogStorage_Store(List<DDILogEntry> logentryList, uint id, bool verbose, string callingAE, string calledAE)
		{
			// One Content with one request, however many log entries the list holds.
			Content content = new Content(callingAE, calledAE);
			
			DDISyslogStorageRequest request = new DDISyslogStorageRequest(content);
				request.Id = id;
				request.Verbose = verbose;
			
			// Typed as DDIStore so AppendLogEntry is reachable without a cast.
			DDIStore primitive = new DDIStore(request);
				request.Primitive = primitive;
			
			// A null list and an empty list both give a store primitive with no entries. Otherwise
			// every entry is appended in list order; three entries yield one request whose
			// primitive holds those three in the same order.
			if(logentryList != null)
			{
				foreach(DDILogEntry logEntry in logentryList)
				{
					primitive.AppendLogEntry(logEntry);
				}
			}
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- SyslogStorage -------------------------
		public static Content CreateRequest_SyslogStorage_Find(DDILogEntry findentry, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the syslog find below.
			return CreateRequest_SyslogStorage_Find(findentry, id, verbose, callingAE, calledAE);
		}
		
		// ------------------- SyslogStorage -------------------------
		public static Content CreateRequest_SyslogStorage_Find(DDILogEntry findentry, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content content = new Content(callingAE, calledAE);
			
			DDISyslogStorageRequest request = new DDISyslogStorageRequest(content);
				request.Id = id;
				request.Verbose = verbose;

			// Typed as DDIFind so the log-entry append below needs no cast. The storage and task
			// finds use the base type because they only append containers or tasks.
			DDIFind primitive = new DDIFind(request);
			request.Primitive = primitive;
			
			// A null findentry gives a find with no log entry. Otherwise that one entry is
			// appended as given.
			if(findentry != null)
			{
				primitive.AppendLogEntry(findentry);
			}
			
			content.AppendRequest(request);
			return content;
		}
		
		// ------------------- Verification -------------------------
		public static Content CreateRequest_Verification(bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the verification builder below.
			return CreateRequest_Verification(id, verbose, callingAE, calledAE);
		}
		
		// ------------------- Verification -------------------------
		public static Content CreateRequest_Verification(uint id, bool verbose, string callingAE, string calledAE)
		{
			Content content = new Content(callingAE, calledAE);

			DDIVerificationRequest request = new DDIVerificationRequest(content);
				request.Id = id;
				request.Verbose = verbose;
				// Verification carries no primitive: Primitive is set to null explicitly and
				// nothing is attached before the request is appended.
				request.Primitive = null;
			
			content.AppendRequest(request);
			return content;
		}
	
		// ------------------- Ping -------------------------
		public static Content CreateRequest_Ping(bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the ping builder below.
			return CreateRequest_Ping(id, verbose, callingAE, calledAE);
		}
		
		// ------------------- Ping -------------------------
		public static Content CreateRequest_Ping(uint id, bool verbose, string callingAE, string calledAE)
		{
			// The Content here is set up with an object initializer assigning CallingAE and
			// CalledAE, instead of the two-argument constructor used by every other builder.
			Content content = new Content(){ CallingAE=callingAE, CalledAE=calledAE };

			// Ping leaves Primitive unassigned; only id and verbose are set before the request is
			// appended.
			DDIPingRequest request = new DDIPingRequest(content);
				request.Id = id;
				request.Verbose = verbose;
			
			content.AppendRequest(request);
			return content;
		}
		
		#endregion
		
		// ###########################################################
		#region DOX primitive constructors
		
		/// <summary>
		/// Create Query Series with relevant Level.
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static DOXSeries Management_GetSeries(DOXLevel level)
		{
			// The template starts with no owning primitive. The cast makes the null argument
			// select the constructor overload that takes a Primitive.
			DOXSeries series = new DOXSeries((Primitive)null);
			
			// The Query/Retrieve Level element is fixed to SERIES. It is the only element with a
			// value before the copy step, and it has no Id.
			DOXElement elquery = new DOXElement(series);
				elquery.Tag = "0008,0052";
				elquery.VR = DOXValueRepresentations.CS;
				elquery.Name = "Query/Retrieve Level";
				elquery.VM = "1";
				elquery.Value = "SERIES";
				series.AppendElement(elquery);
			
			// Each following element is a search key with a null value, tagged with its
			// DICOM-style tag and value representation. Id names the field, and Name holds a
			// German display label.
			DOXElement elseriesinstanceuid = new DOXElement(series);
				elseriesinstanceuid.Tag = "0020,000E";
				elseriesinstanceuid.VR = DOXValueRepresentations.UI;
				elseriesinstanceuid.Id = "SeriesInstanceUID";
				elseriesinstanceuid.Name = "Serien-UID";
				elseriesinstanceuid.VM = "1";
				elseriesinstanceuid.Value = null;
				series.AppendElement(elseriesinstanceuid);
			
			DOXElement elseriesdate = new DOXElement(series);
				elseriesdate.Tag = "0008,0021";
				elseriesdate.VR = DOXValueRepresentations.DA;
				elseriesdate.Id = "SeriesDate";
				elseriesdate.Name = "Seriendatum";
				elseriesdate.VM = "1";
				elseriesdate.Value = null;
				series.AppendElement(elseriesdate);
			
			DOXElement elseriesnumber = new DOXElement(series);
				elseriesnumber.Tag = "0020,0011";
				elseriesnumber.VR = DOXValueRepresentations.IS;
				// The Id here is "StudiesNo" although the tag and Name describe the series number.
				// Keep it as it stands, since readers of the series may look it up by that Id.
				elseriesnumber.Id = "StudiesNo";
				elseriesnumber.Name = "Serien-Nr";
				elseriesnumber.VM = "1";
				elseriesnumber.Value = null;
				series.AppendElement(elseriesnumber);
			
			DOXElement elmodality = new DOXElement(series);
				// Modality and body part are the only series elements that set CidRef.
				elmodality.CidRef = "DCMModality";
				elmodality.Tag = "0008,0060";
				elmodality.VR = DOXValueRepresentations.CS;
				elmodality.Id = "Modality";
				elmodality.Name = "Modalität";
				elmodality.VM = "1";
				elmodality.Value = null;
				series.AppendElement(elmodality);
			
			DOXElement elseriesdescript = new DOXElement(series);
				elseriesdescript.Tag = "0008,103E";
				elseriesdescript.VR = DOXValueRepresentations.LO;
				elseriesdescript.Id = "SeriesDescription";
				elseriesdescript.Name = "Serienbeschreibung";
				// The description is the only series element here whose VM is "0"; all other
				// series keys use "1".
				elseriesdescript.VM = "0";
				elseriesdescript.Value = null;
				series.AppendElement(elseriesdescript);
			
			DOXElement elbodypart = new DOXElement(series);
				elbodypart.CidRef = "DCMBodyPart";
				elbodypart.Tag = "0018,0015";
				elbodypart.VR = DOXValueRepresentations.CS;
				elbodypart.Id = "BodyPartExamined";
				elbodypart.Name = "Körperteil";
				elbodypart.VM = "1";
				elbodypart.Value = null;
				series.AppendElement(elbodypart);
			
			DOXElement elpatientposition = new DOXElement(series);
				elpatientposition.Tag = "0018,5100";
				elpatientposition.VR = DOXValueRepresentations.CS;
				elpatientposition.Id = "PatientPosition";
				elpatientposition.Name = "Patientenposition";
				elpatientposition.VM = "1";
				elpatientposition.Value = null;
				series.AppendElement(elpatientposition);
			
			// The series template also carries the study instance UID key. It is filled from
			// level.ElementStudyUID below when that element is present.
			DOXElement elstudyinstanceuid = new DOXElement(series);
				elstudyinstanceuid.Tag = "0020,000D";
				elstudyinstanceuid.VR = DOXValueRepresentations.UI;
				elstudyinstanceuid.Id = "StudyInstanceUID";
				elstudyinstanceuid.Name = "Studien-UID";
				elstudyinstanceuid.VM = "1";
				elstudyinstanceuid.Value = null;
				series.AppendElement(elstudyinstanceuid);
			
			DOXElement element = new DOXElement(series);

			// A null level returns the bare template: query level SERIES and every other value
			// null. Otherwise each value is copied only when level has that element, so fields
			// absent from level stay null. For example, a level holding only a series UID "1.2.3"
			// yields a template whose Serien-UID is "1.2.3" and whose other keys are null.
			if(level != null)
			{
				// Runs after every append above, because each series.Element* accessor written
				// here must return one of the elements appended there. Only the Value is copied,
				// never the element object itself.
				if(level.ElementSeriesUID != null)
					series.ElementSeriesUID.Value = level.ElementSeriesUID.Value;
				
				if(level.ElementSeriesDt != null)
					series.ElementSeriesDt.Value = level.ElementSeriesDt.Value;
				
				if(level.ElementSeriesNo != null)
					series.ElementSeriesNo.Value = level.ElementSeriesNo.Value;
				
				if(level.ElementModalityType != null)
					series.ElementModalityType.Value = level.ElementModalityType.Value;
				
				if(level.ElementSeriesDescr != null)
					series.ElementSeriesDescr.Value = level.ElementSeriesDescr.Value;
				
				if(level.ElementBodyPartExamined != null)
					series.ElementBodyPartExamined.Value = level.ElementBodyPartExamined.Value;
				
				if(level.ElementPatientPosition != null)
					series.ElementPatientPosition.Value = level.ElementPatientPosition.Value;
				
				if(level.ElementStudyUID != null)
					series.ElementStudyUID.Value = level.ElementStudyUID.Value;
			}
			
			return series;
		}
		
		/// <summary>
		/// Create List of Query Series with relevant Levels.
		/// </summary>
		/// <param name="levellist"></param>
		/// <returns></returns>
		public static List<DOXSeries> Management_GetSeriesList(List<DOXLevel> levellist)
		{
			// Returns a new list on every call, empty for a null levellist. Management_GetSeries
			// never returns null, so each input level, null entries included, gives one template,
			// and the output matches the input in count and order.
			List<DOXSeries> serieslist = new List<DOXSeries>();
			if(levellist == null)
				return serieslist;
			
			foreach(DOXLevel level in levellist)
			{
				// A null entry in levellist becomes an empty SERIES template rather than being
				// skipped.
				DOXSeries series = Management_GetSeries(level);
				if(series != null)
				{
					serieslist.Add(series);
				}
			}
			
			return serieslist;
		}
		
		/// <summary>
		/// Create new Update Request to Series
		/// </summary>
		/// <param name="series"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Update(DOXSeries series, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// The counter starts at 1 in a local. The increment made by the ref overload is
			// discarded, and the request still gets id 1.
			return CreateRequest_ManagementSeries_Update(series, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Update Requests to Series List
		/// </summary>
		/// <param name="series"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Update(DOXSeries series, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Builds a single update request for one series, in its own Content.
			Content ddicontent = new Content(callingAE, calledAE);
			
			DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
			// Post-increment: the request takes the current id and the caller's counter moves on
			// by one. For example, id 7 passed in gives request id 7 and leaves the caller holding
			// 8.
			ddimrequest.Id = id++;
			ddimrequest.Verbose = verbose;

			// Declared as DDIPrimitive and cast back to DDIUpdate to reach AppendLevel. The
			// caller's series is appended as given, not rebuilt.
			DDIPrimitive ddiprimitive = new DDIUpdate(ddimrequest);
			ddimrequest.Primitive = ddiprimitive;
		
			((DDIUpdate)ddiprimitive).AppendLevel(series);
		
			ddicontent.AppendRequest(ddimrequest);
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Move Request to Series List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Move(DOXStudy destination, List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1. Within a single call the requests still get consecutive ids 1,
			// 2, 3 and so on.
			return CreateRequest_ManagementSeries_Move(destination, seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Move Request to Series List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Move(DOXStudy destination, List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// One request per series, all in one Content. seriesList and destination must not be
			// null, because the loop and destination.StudyUID read them without checks. An empty
			// list returns a Content with no requests and leaves id unchanged.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXSeries series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				// Each series gets the next id, so two series with id starting at 1 produce
				// requests 1 and 2 and leave the counter at 3.
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIMove(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				// A new minimal series is built instead of sending the input object. It holds only
				// the query level, the series UID read from the input and the study UID read from
				// the destination study.
				DOXSeries doxseries = new DOXSeries((Primitive)null);
				
				DOXElement elquery = new DOXElement(doxseries);
					elquery.Tag = "0008,0052";
					elquery.VR = DOXValueRepresentations.CS;
					elquery.Name = "Query/Retrieve Level";
					elquery.VM = "1";
					elquery.Value = "SERIES";
					doxseries.AppendElement(elquery);
				
				DOXElement elseries = new DOXElement(doxseries);
					elseries.Tag = "0020,000E";
					elseries.VR = DOXValueRepresentations.UI;
					elseries.Id = "SeriesInstanceUID";
					elseries.Name = "Serien-UID";
					elseries.VM = "1";
					// Only the input's SeriesUID is read; none of the input's other elements reach
					// the request.
					elseries.Value = series.SeriesUID;
					doxseries.AppendElement(elseries);
				
				DOXElement elstudy = new DOXElement(doxseries);
					elstudy.Tag = "0020,000D";
					elstudy.VR = DOXValueRepresentations.UI;
					elstudy.Id = "StudyInstanceUID";
					elstudy.Name = "Studien-UID";
					elstudy.VM = "1";
					// The destination study UID is written into the series level. For series
					// "1.2.3" moved to study "4.5", the level carries SERIES, 1.2.3 and 4.5.
					elstudy.Value = destination.StudyUID;
					doxseries.AppendElement(elstudy);
				
				((DDIMove)ddiprimitive).AppendLevel(doxseries);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Delete Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Delete(List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the delete builder below.
			return CreateRequest_ManagementSeries_Delete(seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Delete Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Delete(List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Each series becomes its own request with its own id, and the series object is
			// appended as given to a Delete primitive. With three series and id starting at 10,
			// the requests get ids 10, 11 and 12, and the counter ends at 13.
			Content ddicontent = new Content(callingAE, calledAE);
			// The loop variable is typed DOXLevel, so each DOXSeries is handled through that type
			// when appended.
			foreach(DOXLevel series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIDelete(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIDelete)ddiprimitive).AppendLevel(series);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Outdate Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Outdate(List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the outdate builder below.
			return CreateRequest_ManagementSeries_Outdate(seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Outdate Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Outdate(List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-series loop as the delete builder, with a DDIOutdate primitive. The list
			// must not be null, and an empty list yields a Content with no requests.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIOutdate(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIOutdate)ddiprimitive).AppendLevel(series);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Remove Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Remove(List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the remove builder below.
			return CreateRequest_ManagementSeries_Remove(seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Remove Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Remove(List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-series loop as the delete builder, with a DDIRemove primitive holding the
			// caller's series unchanged.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIRemove(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIRemove)ddiprimitive).AppendLevel(series);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Restore Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Restore(List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the restore builder below.
			return CreateRequest_ManagementSeries_Restore(seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Restore Requests to Series List
		/// </summary>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Restore(List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-series loop as the delete builder, with a DDIRestore primitive. The id
			// advances once per series.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIRestore(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIRestore)ddiprimitive).AppendLevel(series);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Send Requests to Series List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Send(string destination, List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the send builder below.
			return CreateRequest_ManagementSeries_Send(destination, seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Send Requests to Series List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Send(string destination, List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Every request in the Content shares the same destination string. It is set on each
			// DDISend before the series is appended. destination is not checked, so a null value
			// is stored as is.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDISend(ddimrequest);
					((DDISend)ddiprimitive).Destination = destination;
					ddimrequest.Primitive = ddiprimitive;
			
					((DDISend)ddiprimitive).AppendLevel(series);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new State Requests to Series List
		/// </summary>
		/// <param name="slmstatus"></param>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_State(DDISLMStatusStatus slmstatus, List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the state builder below.
			return CreateRequest_ManagementSeries_State(slmstatus, seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new State Requests to Series List
		/// </summary>
		/// <param name="slmstatus"></param>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_State(DDISLMStatusStatus slmstatus, List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Unlike the other series builders, this one edits the caller's series objects. A
			// series without an SLMStatus element gets one added, and every series then has its
			// status overwritten with slmstatus.Code before that same object is appended.
			// slmstatus must not be null, because Code is read for every item.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIState(ddimrequest);
					// The status element is added only when ElementSLMStatus is null. The
					// assignment after the if then reaches the new element through the same
					// accessor, so repeated calls on one series keep reusing that single element.
					if(((DOXSeries)series).ElementSLMStatus == null)
					{
						DOXElement elslmstatus = new DOXElement((DOXSeries)series);
							// Private-group tag for the status element. Unlike the template
							// elements, it sets no VM.
							elslmstatus.Tag = "6873,0071";
							elslmstatus.VR = DOXValueRepresentations.CS;
							elslmstatus.Name = "Status";
							elslmstatus.Id = "SLMStatus";
							// The new element takes the requested code at once; the unconditional
							// assignment after the if covers series that already had a status
							// element.
							elslmstatus.Value = slmstatus.Code;
							((DOXSeries)series).AppendElement(elslmstatus);
					}
					((DOXSeries)series).ElementSLMStatus.Value = slmstatus.Code;
					((DDIState)ddiprimitive).AppendLevel((DOXSeries)series);
					ddimrequest.Primitive = ddiprimitive;
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Copy Requests to Series List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="seriesList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Copy(string destination, List<DOXSeries> seriesList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the copy builder below.
			return CreateRequest_ManagementSeries_Copy(destination, seriesList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Copy Requests to Series List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="seriesList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementSeries_Copy(string destination, List<DOXSeries> seriesList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-series loop as the send builder, with a DDICopy primitive. Every request
			// carries the same destination string and the caller's series as given.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXSeries series in seriesList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDICopy(ddimrequest);
					((DDICopy)ddiprimitive).Destination = destination;
					ddimrequest.Primitive = ddiprimitive;
			
					((DDICopy)ddiprimitive).AppendLevel(series);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}

		/// <summary>
		/// Create Query Study with relevant Level.
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static DOXStudy Management_GetStudy(DOXLevel level)
		{
			// Study template built like the series one: query level STUDY plus null-valued keys,
			// with values filled from level afterwards.
			DOXStudy study = new DOXStudy((Primitive)null);

			DOXElement elquery = new DOXElement(study);
				elquery.Tag = "0008,0052";
				elquery.VR = DOXValueRepresentations.CS;
				elquery.Name = "Query/Retrieve Level";
				elquery.VM = "1";
				// STUDY here marks the query level; it is the only study element that has a value
				// before the copy step.
				elquery.Value = "STUDY";
				study.AppendElement(elquery);
			
			DOXElement elstudyinstanceuid = new DOXElement(study);
				elstudyinstanceuid.Tag = "0020,000D";
				elstudyinstanceuid.VR = DOXValueRepresentations.UI;
				elstudyinstanceuid.Id = "StudyInstanceUID";
				elstudyinstanceuid.Name = "Studien-UID";
				elstudyinstanceuid.VM = "1";
				elstudyinstanceuid.Value = null;
				study.AppendElement(elstudyinstanceuid);
			
			DOXElement elstudydate = new DOXElement(study);
				elstudydate.Tag = "0008,0020";
				elstudydate.VR = DOXValueRepresentations.DA;
				elstudydate.Id = "StudyDate";
				elstudydate.Name = "Studiendatum";
				elstudydate.VM = "1";
				elstudydate.Value = null;
				study.AppendElement(elstudydate);
			
			DOXElement elstudyid = new DOXElement(study);
				elstudyid.Tag = "0020,0010";
				elstudyid.VR = DOXValueRepresentations.SH;
				elstudyid.Id = "StudyID";
				elstudyid.Name = "Studien-ID";
				elstudyid.VM = "1";
				elstudyid.Value = null;
				study.AppendElement(elstudyid);
			
			DOXElement elstudyaccnum = new DOXElement(study);
				elstudyaccnum.Tag = "0008,0050";
				elstudyaccnum.VR = DOXValueRepresentations.SH;
				elstudyaccnum.Id = "AccessionNumber";
				elstudyaccnum.Name = "Accession Number";
				elstudyaccnum.VM = "1";
				elstudyaccnum.Value = null;
				study.AppendElement(elstudyaccnum);
			
			DOXElement elstudydescr = new DOXElement(study);
				elstudydescr.Tag = "0008,1030";
				elstudydescr.VR = DOXValueRepresentations.LO;
				elstudydescr.Id = "StudyDescription";
				elstudydescr.Name = "Studienbeschreibung";
				// Description, referring physician and requesting physician are the study elements
				// whose VM is "0"; the rest use "1".
				elstudydescr.VM = "0";
				elstudydescr.Value = null;
				study.AppendElement(elstudydescr);
			
			DOXElement elphysname = new DOXElement(study);
				elphysname.Tag = "0008,0090";
				elphysname.VR = DOXValueRepresentations.PN;
				elphysname.Id = "ReferringPhysicianName";
				elphysname.Name = "Name Befundarzt";
				elphysname.VM = "0";
				elphysname.Value = null;
				study.AppendElement(elphysname);
			
			DOXElement elreqphysname = new DOXElement(study);
				elreqphysname.Tag = "0032,1032";
				elreqphysname.VR = DOXValueRepresentations.PN;
				elreqphysname.Id = "RequestingPhysician";
				elreqphysname.Name = "Anfragender Arzt";
				elreqphysname.VM = "0";
				elreqphysname.Value = null;
				study.AppendElement(elreqphysname);
			
			// The study template also carries patient ID and patient name keys, filled from the
			// matching patient elements of level when present.
			DOXElement elpatid = new DOXElement(study);
				elpatid.Tag = "0010,0020";
				elpatid.VR = DOXValueRepresentations.LO;
				elpatid.Id = "PatID";
				elpatid.Name = "Patientennummer";
				elpatid.VM = "1";
				elpatid.Value = null;
				study.AppendElement(elpatid);
			
			DOXElement elpatname = new DOXElement(study);
				elpatname.Tag = "0010,0010";
				elpatname.VR = DOXValueRepresentations.PN;
				elpatname.Id = "PatName";
				elpatname.Name = "Patientenname";
				elpatname.VM = "1";
				elpatname.Value = null;
				study.AppendElement(elpatname);

			// A null level returns the bare STUDY template. Otherwise each value is copied only
			// when level has that element; a level with StudyUID "4.5" and PatID "P1" yields a
			// template with those two values and all other keys null.
			if(level != null)
			{
				if(level.ElementStudyUID != null)
					study.ElementStudyUID.Value = level.ElementStudyUID.Value;
				
				if(level.ElementStudyDate != null)
					study.ElementStudyDate.Value = level.ElementStudyDate.Value;
				
				if(level.ElementStudyID != null)
					study.ElementStudyID.Value = level.ElementStudyID.Value;
				
				if(level.ElementAccessionNumber != null)
					study.ElementAccessionNumber.Value = level.ElementAccessionNumber.Value;
				
				if(level.ElementStudyDescription != null)
					study.ElementStudyDescription.Value = level.ElementStudyDescription.Value;
				
				if(level.ElementReferringPhysicianName != null)
					study.ElementReferringPhysicianName.Value = level.ElementReferringPhysicianName.Value;
				
				if(level.ElementRequestingPhysician != null)
					study.ElementRequestingPhysician.Value = level.ElementRequestingPhysician.Value;
				
				if(level.ElementPatID != null)
					study.ElementPatID.Value = level.ElementPatID.Value;
				
				if(level.ElementPatName != null)
					study.ElementPatName.Value = level.ElementPatName.Value;
			}
			
			return study;
		}
		
		/// <summary>
		/// Create List of Query Studies with relevant Levels.
		/// </summary>
		/// <param name="levellist"></param>
		/// <returns></returns>
		public static List<DOXStudy> Management_GetStudyList(List<DOXLevel> levellist)
		{
			// Empty list for a null levellist. Management_GetStudy never returns null, so each
			// input level, including a null one, yields one template in the same order.
			List<DOXStudy> studylist = new List<DOXStudy>();
			if(levellist == null)
				return studylist;
			
			foreach(DOXLevel level in levellist)
			{
				DOXStudy study = Management_GetStudy(level);
				if(study != null)
				{
					studylist.Add(study);
				}
			}
			
			return studylist;
		}
		
		/// <summary>
		/// Create new Update Request to Study
		/// </summary>
		/// <param name="study"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Update(DOXStudy study, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Starts at id 1 in a local; the increment inside the ref overload is discarded.
			return CreateRequest_ManagementStudy_Update(study, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Update Request to Study
		/// </summary>
		/// <param name="study"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Update(DOXStudy study, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			Content ddicontent = new Content(callingAE, calledAE);
			
			DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
			// Post-increment, as in the series update: the request takes the current id, and the
			// caller's counter moves on by one.
			ddimrequest.Id = id++;
			ddimrequest.Verbose = verbose;

			// The caller's study is appended to the update primitive as given, not rebuilt.
			DDIPrimitive ddiprimitive = new DDIUpdate(ddimrequest);
			ddimrequest.Primitive = ddiprimitive;
		
			((DDIUpdate)ddiprimitive).AppendLevel(study);
			
			ddicontent.AppendRequest(ddimrequest);
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Move Request to Study List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Move(DOXPatient destination, List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study move builder below.
			return CreateRequest_ManagementStudy_Move(destination, studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Move Request to Study List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Move(DOXPatient destination, List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// One request per study in one Content. studyList and destination must not be null,
			// since the loop and destination.PatID read them without checks.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXStudy study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIMove(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				// A new minimal study is built for each input. It holds the query level STUDY, the
				// study UID read from the input and the patient ID read from the destination
				// patient.
				DOXStudy doxstudy = new DOXStudy((Primitive)null);
				
				DOXElement elquery = new DOXElement(doxstudy);
					elquery.Tag = "0008,0052";
					elquery.VR = DOXValueRepresentations.CS;
					elquery.Name = "Query/Retrieve Level";
					elquery.VM = "1";
					elquery.Value = "STUDY";
					doxstudy.AppendElement(elquery);
				
				DOXElement elstudy = new DOXElement(doxstudy);
					elstudy.Tag = "0020,000D";
					elstudy.VR = DOXValueRepresentations.UI;
					elstudy.Id = "StudyInstanceUID";
					elstudy.Name = "Studien-UID";
					elstudy.VM = "1";
					elstudy.Value = study.StudyUID;
					doxstudy.AppendElement(elstudy);
				
				DOXElement elpatid = new DOXElement(doxstudy);
					elpatid.Tag = "0010,0020";
					elpatid.VR = DOXValueRepresentations.LO;
					elpatid.Id = "PatID";
					elpatid.Name = "Patientennummer";
					elpatid.VM = "1";
					// The destination's PatID becomes the patient key of the study level. For
					// study "4.5" moved to patient "P2", the level carries STUDY, 4.5 and P2.
					elpatid.Value = destination.PatID;
					doxstudy.AppendElement(elpatid);
				
				((DDIMove)ddiprimitive).AppendLevel(doxstudy);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Delete Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Delete(List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study delete builder below.
			return CreateRequest_ManagementStudy_Delete(studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Delete Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Delete(List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Each study becomes its own request with the next id, and the study is appended as
			// given to a Delete primitive. Two studies starting at id 1 give ids 1 and 2 and leave
			// 3.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIDelete(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIDelete)ddiprimitive).AppendLevel(study);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Outdate Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Outdate(List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study outdate builder below.
			return CreateRequest_ManagementStudy_Outdate(studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Outdate Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Outdate(List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-study loop as the delete builder, with a DDIOutdate primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIOutdate(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIOutdate)ddiprimitive).AppendLevel(study);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Remove Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Remove(List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study remove builder below.
			return CreateRequest_ManagementStudy_Remove(studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Remove Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Remove(List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-study loop as the delete builder, with a DDIRemove primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIRemove(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIRemove)ddiprimitive).AppendLevel(study);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Restore Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Restore(List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study restore builder below.
			return CreateRequest_ManagementStudy_Restore(studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Restore Requests to Study List
		/// </summary>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Restore(List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-study loop as the delete builder, with a DDIRestore primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIRestore(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIRestore)ddiprimitive).AppendLevel(study);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Send Requests to Study List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Send(string destination, List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study send builder below.
			return CreateRequest_ManagementStudy_Send(destination, studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Send Requests to Study List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Send(string destination, List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// One DDISend per study, each carrying the same destination string and the caller's
			// study as given.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDISend(ddimrequest);
					((DDISend)ddiprimitive).Destination = destination;
					ddimrequest.Primitive = ddiprimitive;
			
					((DDISend)ddiprimitive).AppendLevel(study);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new State Requests to Study List
		/// </summary>
		/// <param name="slmstatus"></param>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_State(DDISLMStatusStatus slmstatus, List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study state builder below.
			return CreateRequest_ManagementStudy_State(slmstatus, studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new State Requests to Study List
		/// </summary>
		/// <param name="slmstatus"></param>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_State(DDISLMStatusStatus slmstatus, List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Edits the caller's study objects in place. A study without an SLMStatus element gets
			// one added under tag 6873,0071, then its status is set to slmstatus.Code, and the
			// same object is appended to a DDIState primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXStudy study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIState(ddimrequest);
					// The element is added only when none exists, so calling this twice on one
					// study leaves a single status element holding the latest code.
					if(((DOXStudy)study).ElementSLMStatus == null)
					{
						DOXElement elslmstatus = new DOXElement((DOXStudy)study);
							elslmstatus.Tag = "6873,0071";
							elslmstatus.VR = DOXValueRepresentations.CS;
							elslmstatus.Name = "Status";
							elslmstatus.Id = "SLMStatus";
							elslmstatus.Value = slmstatus.Code;
							((DOXStudy)study).AppendElement(elslmstatus);
					}
					((DOXStudy)study).ElementSLMStatus.Value = slmstatus.Code;
					((DDIState)ddiprimitive).AppendLevel((DOXStudy)study);
					ddimrequest.Primitive = ddiprimitive;
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Copy Requests to Study List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="studyList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Copy(string destination, List<DOXStudy> studyList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study copy builder below.
			return CreateRequest_ManagementStudy_Copy(destination, studyList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Copy Requests to Study List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="studyList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementStudy_Copy(string destination, List<DOXStudy> studyList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-study loop as the send builder, with a DDICopy primitive and one shared
			// destination string.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel study in studyList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;
			
				DDIPrimitive ddiprimitive = new DDICopy(ddimrequest);
					((DDICopy)ddiprimitive).Destination = destination;
					ddimrequest.Primitive = ddiprimitive;
			
					((DDICopy)ddiprimitive).AppendLevel(study);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create Query Patient with relevant Level.
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static DOXPatient Management_GetPatient(DOXLevel level)
		{
			// Unlike the series and study helpers, a null level returns null here.
			// Management_GetPatientList relies on this to skip null entries.
			if(level == null)
				return null;
			
			// Patient template: query level PATIENT followed by null-valued keys for name, ID,
			// birth date, sex, other IDs and comments.
			DOXPatient patient = new DOXPatient((Primitive)null);
			
			DOXElement elquery = new DOXElement(patient);
				elquery.Tag = "0008,0052";
				elquery.VR = DOXValueRepresentations.CS;
				elquery.Name = "Query/Retrieve Level";
				elquery.VM = "1";
				elquery.Value = "PATIENT";
				patient.AppendElement(elquery);
			
			DOXElement elname = new DOXElement(patient);
				elname.Tag = "0010,0010";
				elname.VR = DOXValueRepresentations.PN;
				elname.Id = "PatName";
				elname.Name = "Patientenname";
				elname.VM = "1";
				elname.Value = null;
				patient.AppendElement(elname);
			
			DOXElement elid = new DOXElement(patient);
				elid.Tag = "0010,0020";
				elid.VR = DOXValueRepresentations.LO;
				elid.Id = "PatID";
				elid.Name = "Patientennummer";
				elid.VM = "1";
				elid.Value = null;
				patient.AppendElement(elid);
			
			DOXElement elbirthday = new DOXElement(patient);
				elbirthday.Tag = "0010,0030";
				elbirthday.VR = DOXValueRepresentations.DA;
				elbirthday.Id = "PatBdt";
				elbirthday.Name = "Geburtsdatum";
				elbirthday.VM = "1";
				elbirthday.Value = null;
				patient.AppendElement(elbirthday);
			
			DOXElement elsex = new DOXElement(patient);
				// Sex is the only patient element that sets CidRef.
				elsex.CidRef = "DCMSex";
				elsex.Tag = "0010,0040";
				elsex.VR = DOXValueRepresentations.CS;
				elsex.Id = "PatSex";
				elsex.Name = "Geschlecht";
				elsex.VM = "1";
				elsex.Value = null;
				patient.AppendElement(elsex);
			
			DOXElement elother = new DOXElement(patient);
				elother.Tag = "0010,1000";
				elother.VR = DOXValueRepresentations.LO;
				elother.Id = "OtherPatientIDs";
				elother.Name = "Weitere Patienten-IDs";
				// Other patient IDs and the comments use VM "0"; the remaining patient keys use
				// "1".
				elother.VM = "0";
				elother.Value = null;
				patient.AppendElement(elother);
			
			DOXElement elremark = new DOXElement(patient);
				elremark.Tag = "0010,4000";
				elremark.VR = DOXValueRepresentations.LT;
				elremark.Id = "PatComments";
				elremark.Name = "Bemerkungen";
				elremark.VM = "0";
				elremark.Value = null;
				patient.AppendElement(elremark);
			
			// Copies only the values that level carries. A level holding just PatID "P1" yields a
			// template with PatID P1 and every other key null.
			if(level != null)
			{
				if(level.ElementPatID != null)
					patient.ElementPatID.Value = level.ElementPatID.Value;
				
				if(level.ElementPatName != null)
					patient.ElementPatName.Value = level.ElementPatName.Value;
				
				if(level.ElementPatBdt != null)
					patient.ElementPatBdt.Value = level.ElementPatBdt.Value;
				
				if(level.ElementPatSex != null)
					patient.ElementPatSex.Value = level.ElementPatSex.Value;
				
				if(level.ElementOtherPatientIDs != null)
					patient.ElementOtherPatientIDs.Value = level.ElementOtherPatientIDs.Value;
				
				if(level.ElementPatComments != null)
					patient.ElementPatComments.Value = level.ElementPatComments.Value;
			}
			
			return patient;
		}
		
		/// <summary>
		/// Create List of Query Patients with relevant Levels.
		/// </summary>
		/// <param name="levellist"></param>
		/// <returns></returns>
		public static List<DOXPatient> Management_GetPatientList(List<DOXLevel> levellist)
		{
			// Null entries are dropped, because Management_GetPatient returns null for them, so
			// the output can be shorter than the input. For example, [a, null, b] gives two
			// patients, in that order.
			List<DOXPatient> patientlist = new List<DOXPatient>();
			if(levellist == null)
				return patientlist;
			
			foreach(DOXLevel level in levellist)
			{
				DOXPatient patient = Management_GetPatient(level);
				if(patient != null)
				{
					patientlist.Add(patient);
				}
			}
			
			return patientlist;
		}
		
		/// <summary>
		/// Create new Update Request to Patient
		/// </summary>
		/// <param name="patient"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Update(DOXPatient patient, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with a local id of 1 to the patient update builder below.
			return CreateRequest_ManagementPatient_Update(patient, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Update Request to Patient
		/// </summary>
		/// <param name="patient"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Update(DOXPatient patient, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Builds a single update request holding the caller's patient as given.
			Content ddicontent = new Content(callingAE, calledAE);
			DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
			// Assigns id without incrementing it, so the caller's counter keeps its value after
			// the call, unlike in the series and study update builders.
			ddimrequest.Id = id;
			ddimrequest.Verbose = verbose;

			DDIPrimitive ddiprimitive = new DDIUpdate(ddimrequest);
			ddimrequest.Primitive = ddiprimitive;
		
			((DDIUpdate)ddiprimitive).AppendLevel(patient);
			
			ddicontent.AppendRequest(ddimrequest);
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Move Request to Patient List
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destination"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Move(DOXPatient source, DOXPatient destination, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with a local id of 1 to the patient move builder below.
			return CreateRequest_ManagementPatient_Move(source, destination, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Move Request to Patient List
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destination"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Move(DOXPatient source, DOXPatient destination, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Builds exactly one request for the pair of patients, and id is assigned without
			// being advanced. source and destination must not be null, because both PatID values
			// are read.
			Content ddicontent = new Content(callingAE, calledAE);
			DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
			ddimrequest.Id = id;
			ddimrequest.Verbose = verbose;

			DDIPrimitive ddiprimitive = new DDIMove(ddimrequest);
			ddimrequest.Primitive = ddiprimitive;
			
			// A new minimal patient level is built, carrying only the query level PATIENT and a
			// combined patient ID key.
			DOXPatient doxpatient = new DOXPatient((Primitive)null);
			
			DOXElement elquery = new DOXElement(doxpatient);
				elquery.Tag = "0008,0052";
				elquery.VR = DOXValueRepresentations.CS;
				elquery.Name = "Query/Retrieve Level";
				elquery.VM = "1";
				elquery.Value = "PATIENT";
				doxpatient.AppendElement(elquery);
			
			DOXElement elpatid = new DOXElement(doxpatient);
				elpatid.Tag = "0010,0020";
				elpatid.VR = DOXValueRepresentations.LO;
				elpatid.Id = "PatID";
				elpatid.Name = "Patientennummer";
				elpatid.VM = "1";
				// Joins destination and source IDs with a backslash, the DICOM value separator,
				// destination first. For destination "P2" and source "P1" the value is P2\P1.
				elpatid.Value = destination.PatID + @"\" + source.PatID;
				doxpatient.AppendElement(elpatid);
				
			((DDIMove)ddiprimitive).AppendLevel(doxpatient);
			
			ddicontent.AppendRequest(ddimrequest);
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Delete Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Delete(List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient delete builder below.
			return CreateRequest_ManagementPatient_Delete(patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Delete Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Delete(List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Each patient becomes its own request with the next id, and the patient is appended
			// as given to a Delete primitive. The list must not be null.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIDelete(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIDelete)ddiprimitive).AppendLevel(patient);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Outdate Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Outdate(List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient outdate builder below.
			return CreateRequest_ManagementPatient_Outdate(patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Outdate Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Outdate(List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-patient loop as the delete builder, with a DDIOutdate primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIOutdate(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIOutdate)ddiprimitive).AppendLevel(patient);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Remove Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Remove(List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient remove builder below.
			return CreateRequest_ManagementPatient_Remove(patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Remove Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Remove(List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-patient loop as the delete builder, with a DDIRemove primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;
			
				DDIPrimitive ddiprimitive = new DDIRemove(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIRemove)ddiprimitive).AppendLevel(patient);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Restore Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Restore(List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient restore builder below.
			return CreateRequest_ManagementPatient_Restore(patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Restore Requests to Patient List
		/// </summary>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Restore(List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-patient loop as the delete builder, with a DDIRestore primitive.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;
			
				DDIPrimitive ddiprimitive = new DDIRestore(ddimrequest);
				ddimrequest.Primitive = ddiprimitive;
			
				((DDIRestore)ddiprimitive).AppendLevel(patient);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Send Requests to Patient List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Send(string destination, List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient send builder below.
			return CreateRequest_ManagementPatient_Send(destination, patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Send Requests to Patient List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Send(string destination, List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// One DDISend per patient, each with the same destination string and the caller's
			// patient as given.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDISend(ddimrequest);
					((DDISend)ddiprimitive).Destination = destination;
					ddimrequest.Primitive = ddiprimitive;
			
					((DDISend)ddiprimitive).AppendLevel(patient);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new State Requests to Patient List
		/// </summary>
		/// <param name="slmstatus"></param>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_State(DDISLMStatusStatus slmstatus, List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient state builder below.
			return CreateRequest_ManagementPatient_State(slmstatus, patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new State Requests to Patient List
		/// </summary>
		/// <param name="slmstatus"></param>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_State(DDISLMStatusStatus slmstatus, List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Edits the caller's patient objects. Each one lacking an SLMStatus element gets one
			// added, its status is set to slmstatus.Code, and the same object is appended to a
			// DDIState primitive under its own request.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDIState(ddimrequest);
					// The loop variable is a DOXLevel, so it is cast back to DOXPatient to reach
					// ElementSLMStatus and AppendElement. Every item comes from a
					// List<DOXPatient>, so the cast holds.
					if(((DOXPatient)patient).ElementSLMStatus == null)
					{
						DOXElement elslmstatus = new DOXElement((DOXPatient)patient);
							elslmstatus.Tag = "6873,0071";
							elslmstatus.VR = DOXValueRepresentations.CS;
							elslmstatus.Name = "Status";
							elslmstatus.Id = "SLMStatus";
							elslmstatus.Value = slmstatus.Code;
							((DOXPatient)patient).AppendElement(elslmstatus);
					}
					((DOXPatient)patient).ElementSLMStatus.Value = slmstatus.Code;
					((DDIState)ddiprimitive).AppendLevel((DOXPatient)patient);
					ddimrequest.Primitive = ddiprimitive;
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Create new Copy Requests to Patient List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="patientList"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Copy(string destination, List<DOXPatient> patientList, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the patient copy builder below.
			return CreateRequest_ManagementPatient_Copy(destination, patientList, ref id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Create new Copy Requests to Patient List
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="patientList"></param>
		/// <param name="id"></param>
		/// <param name="verbose"></param>
		/// <param name="callingAE"></param>
		/// <param name="calledAE"></param>
		/// <returns></returns>
		public static Content CreateRequest_ManagementPatient_Copy(string destination, List<DOXPatient> patientList, ref uint id, bool verbose, string callingAE, string calledAE)
		{
			// Same per-patient loop as the send builder, with a DDICopy primitive and one shared
			// destination string.
			Content ddicontent = new Content(callingAE, calledAE);
			foreach(DOXLevel patient in patientList)
			{
				DDIManagementRequest ddimrequest = new DDIManagementRequest(ddicontent);
				ddimrequest.Id = id++;
				ddimrequest.Verbose = verbose;

				DDIPrimitive ddiprimitive = new DDICopy(ddimrequest);
					((DDICopy)ddiprimitive).Destination = destination;
					ddimrequest.Primitive = ddiprimitive;
			
					((DDICopy)ddiprimitive).AppendLevel(patient);
				
				ddicontent.AppendRequest(ddimrequest);
			}
			
			return ddicontent;
		}
		
		/// <summary>
		/// Delegates with id 1 to the patient document find below.
		/// </summary>
		public static Content CreateRequest_RunPatientDocument_Find(DOXPatient patient, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			return CreateRequest_RunPatientDocument_Find(patient, id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Builds a DOX query rather than a DDI one: a relational DOXRequest of class
		/// DOXPatientRoot whose DOXData primitive holds one image-level entry keyed by the
		/// patient's ID. patient must not be null.
		/// </summary>
		public static Content CreateRequest_RunPatientDocument_Find(DOXPatient patient, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content ddicontent = new Content(callingAE, calledAE);
			
			DOXRequest doxrequest = new DOXRequest(ddicontent);
				doxrequest.ClassName = ClassNames.DOXPatientRoot;
				doxrequest.Id = id;
				doxrequest.Verbose = verbose;
				// Relational is set to true on all three document finds.
				doxrequest.Relational = true;
			
			DOXPrimitive doxdata = new DOXData(doxrequest);
				doxrequest.Primitive = doxdata;
			
			// The image level is appended to the data primitive before its elements are added. The
			// level object stays the same, so the elements added afterwards are on it.
			DOXImage doximage = new DOXImage(doxdata);
				doxdata.AppendLevel(doximage);
			
			// These elements use object initializers that set only Tag and, where needed, Value.
			// Unlike the management templates, they set no VR, Id, Name or VM.
			DOXElement eltype = new DOXElement(doximage){ Tag="0008,0052", Value="IMAGE" };
				doximage.AppendElement(eltype);
			
			// The patient ID is the only filled key besides the level IMAGE. The study, series,
			// instance and the two private-group tags below carry no value.
			DOXElement elpatid = new DOXElement(doximage){ Tag="0010,0020", Value=patient.PatID };
				doximage.AppendElement(elpatid);
			
			// Study UID, series UID, instance UID and the two 6873 tags are added with a tag only
			// and no value.
			DOXElement elstudy = new DOXElement(doximage){ Tag="0020,000D" };
				doximage.AppendElement(elstudy);
			
			DOXElement elseries = new DOXElement(doximage){ Tag="0020,000E" };
				doximage.AppendElement(elseries);
			
			DOXElement elinstance = new DOXElement(doximage){ Tag="0008,0018" };
				doximage.AppendElement(elinstance);

			DOXElement elwebaccess = new DOXElement(doximage){ Tag="6873,0011" };
				doximage.AppendElement(elwebaccess);
			
			DOXElement elafile = new DOXElement(doximage){ Tag="6873,0014" };
				doximage.AppendElement(elafile);
			
			ddicontent.AppendRequest(doxrequest);
			return ddicontent;
		}
		
		public static Content CreateRequest_RunStudyDocument_Find(DOXStudy study, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the study document find below.
			return CreateRequest_RunStudyDocument_Find(study, id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Same image-level relational query as the patient version, but of class DOXStudyRoot and
		/// keyed by the study's UID, with no patient ID element at all.
		/// </summary>
		public static Content CreateRequest_RunStudyDocument_Find(DOXStudy study, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content ddicontent = new Content(callingAE, calledAE);
			
			DOXRequest doxrequest = new DOXRequest(ddicontent);
				doxrequest.ClassName = ClassNames.DOXStudyRoot;
				doxrequest.Id = id;
				doxrequest.Verbose = verbose;
				doxrequest.Relational = true;
			
			DOXPrimitive doxdata = new DOXData(doxrequest);
				doxrequest.Primitive = doxdata;
			
			DOXImage doximage = new DOXImage(doxdata);
				doxdata.AppendLevel(doximage);
			
			DOXElement eltype = new DOXElement(doximage){ Tag="0008,0052", Value="IMAGE" };
				doximage.AppendElement(eltype);
			
			// The study UID is the only filled key besides IMAGE; series, instance and the private
			// tags stay empty.
			DOXElement elstudy = new DOXElement(doximage){ Tag="0020,000D", Value=study.StudyUID };
				doximage.AppendElement(elstudy);
			
			DOXElement elseries = new DOXElement(doximage){ Tag="0020,000E" };
				doximage.AppendElement(elseries);
			
			DOXElement elinstance = new DOXElement(doximage){ Tag="0008,0018" };
				doximage.AppendElement(elinstance);

			DOXElement elwebaccess = new DOXElement(doximage){ Tag="6873,0011" };
				doximage.AppendElement(elwebaccess);
			
			DOXElement elafile = new DOXElement(doximage){ Tag="6873,0014" };
				doximage.AppendElement(elafile);
			
			ddicontent.AppendRequest(doxrequest);
			return ddicontent;
		}
		
		public static Content CreateRequest_RunSeriesDocument_Find(DOXSeries series, bool verbose, string callingAE, string calledAE)
		{
			uint id = 1;
			// Delegates with id 1 to the series document find below.
			return CreateRequest_RunSeriesDocument_Find(series, id, verbose, callingAE, calledAE);
		}
		
		/// <summary>
		/// Same image-level query, also using class DOXStudyRoot, keyed by the series UID. The
		/// study UID element is present but left empty.
		/// </summary>
		public static Content CreateRequest_RunSeriesDocument_Find(DOXSeries series, uint id, bool verbose, string callingAE, string calledAE)
		{
			Content ddicontent = new Content(callingAE, calledAE);
			
			DOXRequest doxrequest = new DOXRequest(ddicontent);
				doxrequest.ClassName = ClassNames.DOXStudyRoot;
				doxrequest.Id = id;
				doxrequest.Verbose = verbose;
				doxrequest.Relational = true;
			
			DOXPrimitive doxdata = new DOXData(doxrequest);
				doxrequest.Primitive = doxdata;
			
			DOXImage doximage = new DOXImage(doxdata);
				doxdata.AppendLevel(doximage);
			
			DOXElement eltype = new DOXElement(doximage){ Tag="0008,0052", Value="IMAGE" };
				doximage.AppendElement(eltype);
			
			DOXElement elstudy = new DOXElement(doximage){ Tag="0020,000D" };
				doximage.AppendElement(elstudy);
			
			// The series UID is read from the given series; series must not be null.
			DOXElement elseries = new DOXElement(doximage){ Tag="0020,000E", Value=series.SeriesUID };
				doximage.AppendElement(elseries);
			
			DOXElement elinstance = new DOXElement(doximage){ Tag="0008,0018" };
				doximage.AppendElement(elinstance);

			DOXElement elwebaccess = new DOXElement(doximage){ Tag="6873,0011" };
				doximage.AppendElement(elwebaccess);
			
			DOXElement elafile = new DOXElement(doximage){ Tag="6873,0014" };
				doximage.AppendElement(elafile);
			
			ddicontent.AppendRequest(doxrequest);
			return ddicontent;
		}
		
		#endregion
	}
}
