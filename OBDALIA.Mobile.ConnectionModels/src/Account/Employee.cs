namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The employee a user belongs to. OUNumber is null when the employee has no OU number.
    /// </summary>
    [DataContract]
    public class Employee
    {
        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public int? OUNumber { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }
    }
}
