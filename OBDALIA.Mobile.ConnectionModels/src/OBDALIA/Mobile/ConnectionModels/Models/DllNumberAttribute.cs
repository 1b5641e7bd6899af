/*
 * Attribute holding one integer fixed at construction; its setter is protected, so only derived
 * types can change it.
 */
using System;
namespace OBDALIA.Mobile.ConnectionModels.Models
{
    public class DllNumberAttribute : Attribute
    {
        public int DllNumber { get; protected set; }

        public DllNumberAttribute(int value)
        {
            DllNumber = value;
        }
    }
}
