/*
 * Declares the "data" primitive (short name "d"), which only sets its names and attaches to the
 * request or response it is built for.
 */
namespace BRARETIA.IO.DOX
{
    public class DOXData : DOXPrimitive
    {
        #region ------------------------------ CONSTRUCTOR --------------------------
        public DOXData(Request request)
        {
            _PrimitiveName = "data";
            _PrimitiveShortName = "d";
            this.Request = request;
        }

        public DOXData(Response response)
        {
            _PrimitiveName = "data";
            _PrimitiveShortName = "d";
            this.Response = response;
        }

        #endregion
    }
}
