using System;

namespace BRARETIA.IO.DDI {
   /// <summary>
   /// A request tagged with the verification class name; the content goes to DDIRequest.
   /// </summary>
   public class DDIVerificationRequest : DDIRequest {

      /// <summary>
      /// Constructor with Content object.
      /// </summary>
      /// <param name="content">Content object</param>
      /// <returns>Void</returns>
      public DDIVerificationRequest(Content content) : base(content) {
         // This must match DDIVerificationResponse so the verification request and reply
         // correspond.
         ClassName = ClassNames.DDIVerification;
      }      
   }

} // BRARETIA.IO.DDI
