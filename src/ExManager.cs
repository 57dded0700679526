/*
 * Forwards exceptions to handlers subscribed to one static event shared by every caller.
 */
using System;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    public class ExManager
    {
        public static event onExceptionHandler onException;

        public delegate void onExceptionHandler(Exception ex, object src);

        public static void Publish(Exception ex, object sender)
        {
            // With no subscribers the exception is dropped, not rethrown.
            if(onException != null)
                onException(ex, sender);
        }
    }
}
