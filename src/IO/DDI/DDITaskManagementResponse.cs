using System;

namespace BRARETIA.IO.DDI {
   /// <summary>
   /// The response for task management, carrying the same class name as DDITaskManagementRequest.
   /// </summary>
   public class DDITaskManagementResponse : DDIResponse {

      /// <summary>
      /// Constructor with Content object.
      /// </summary>
      /// <param name="content">Content object</param>
      /// <returns>Void</returns>
      public DDITaskManagementResponse(Content content) : base(content) {
         // The same ClassNames value as the request, so the request and response can be matched.
         ClassName = ClassNames.DDITaskManagement;
      }

   } // DDITaskManagementResponse

} // BRARETIA.IO.DDI
