using System;

namespace BRARETIA.IO.DDI {
   /// <summary>
   /// A request tagged with the task-management class name; the payload is the Content passed to
   /// the base class.
   /// </summary>
   public class DDITaskManagementRequest : DDIRequest {


      /// <summary>
      /// Constructor with Content object.
      /// </summary>
      /// <param name="content">Content object</param>
      /// <returns>Void</returns>
      public DDITaskManagementRequest(Content content) : base(content) {
         // This class name has to match the one set in DDITaskManagementResponse so the two pair
         // up.
         ClassName = ClassNames.DDITaskManagement;
      }


   } // DDITaskManagementRequest

} // BRARETIA.IO.DDI
