/*
 * A generic value response that adds two nested enums: Rank, where 2 means monochrome and 3
 * multi-plane, and ArrayType, coded 0 to 3.
 */
using System;

namespace CrossCOM.Utilities
{
    public class ImageArrayResponse<T>:ResponseWithValue<T>
    {
        public ImageArrayResponse()
        {
        }

        public enum Rank
        {
            Monochrome = 2,
            MultiPlane = 3
        }

        public enum ArrayType
        {
            Unknown = 0,
            Short = 1,
            Int = 2,
            Double = 3
        }




        
    }
}
