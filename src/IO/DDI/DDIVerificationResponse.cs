using System;

namespace BRARETIA.IO.DDI {
   /// <summary>
   /// The reply to a verification request, identified by the class name shared with
   /// DDIVerificationRequest.
   /// </summary>
   public class DDIVerificationResponse : DDIResponse {

      /// <summary>
      /// Constructor with Content object.
      /// </summary>
      /// <param name="content">Content object</param>
      /// <returns>Void</returns>
      public DDIVerificationResponse(Content content) : base(content) {
         // The same class name as DDIVerificationRequest, which ties the response to the request.
         ClassName = ClassNames.DDIVerification;
      }

   } // DDIVerificationResponse

} // BRARETIA.IO.DDI
