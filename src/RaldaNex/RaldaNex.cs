/*
 * Hands out one shared BusinessLayerPOS, created lazily on first access.
 */
#region Usings
#endregion

namespace RaldaNex
{
    public class RaldaNex
    {
        #region Methods

        private static BusinessLayerPOS _instance = null;

        public static BusinessLayerPOS InstancePOS
        {
            get
            {
                // The first read creates the instance, and later reads return that same object.
                if (_instance == null)
                {
                    _instance = new BusinessLayerPOS();
                }   //if

                return _instance;
            }   //get
        }   //InstancePOS

        #endregion

    }   //RaldaNex
}
