/*
 * Attribute storing a URL string given at construction; outside the class it can only be read
 * afterwards.
 */
using System;
namespace OBDALIA.Mobile.ConnectionModels.Models
{
    public class ServiceUrlAttribute : Attribute
    {
        public string Url { get; private set; }

        public ServiceUrlAttribute(string url)
        {
            Url = url;
        }
    }
}
