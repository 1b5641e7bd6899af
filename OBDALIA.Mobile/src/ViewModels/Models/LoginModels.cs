/*
 * Holds the login form, the signed-in user's info and the models for history and home menus.
 * LoginModel, UserInfoModel and EmployeeModel carry the export attribute, and because their
 * namespace starts with a mapped key they land under BRITETOR.API.Models in TypeScript. History
 * actions nest in three levels: main menu containers hold sub menu containers, which hold the
 * actions. Home actions instead nest UserAction inside itself through SubActions, with no fixed
 * depth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using OBDALIA.Mobile.Code.Attributes;
using OBDALIA.Mobile.ViewModels.Attributes;

namespace OBDALIA.Mobile.ViewModels.Models
{
  [ConvertToTypescript]
  public class LoginModel : Models.Global.BaseModel
  {
    public string DefaultDatabase { get; set; }

    [Required]
    [Scanable("*", "Password")]
    public string Username { get; set; }

    /// <summary>
    /// Marked as a password for display and metadata, but the model still holds it as a plain
    /// string.
    /// </summary>
    [Required]
    [DataType(DataType.Password)]
    public string Password { get; set; }
    public string Database { get; set; }
    public string UserLanguage { get; set; }
    public bool ClearOldSession { get; set; }
  }

  [ConvertToTypescript]
  public class UserInfoModel
  {
    public string Username { get; set; }
    public bool IsAdministrator { get; set; }
    public EmployeeModel Employee { get; set; }
    public List<long> SuperiorFrom { get; set; }
    public string DefaultCRMAssignment { get; set; }
  }

  [ConvertToTypescript]
  public class EmployeeModel
  {
    public int Number { get; set; }
    /// <summary>
    /// Nullable, unlike Number, so an employee may have no value here.
    /// </summary>
    public int? OUNumber { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string EmailAddress { get; set; }
  }

  public class InfoModel : Models.Global.BaseModel
  {
    public string Version { get; set; }
    public string DeviceID { get; set; }
  }

  public class HistoryActionsModel : Models.Global.BaseModel
  {
    public List<HistoryActionMainMenuContainerModel> HistoryMainMenuActions { get; set; }
  }

  public class HistoryActionMainMenuContainerModel
  {
    public string Name { get; set; }
    public List<HistoryActionSubMenuContainerModel> HistorySubMenuActions { get; set; }
  }

  public class HistoryActionSubMenuContainerModel
  {
    public string Name { get; set; }
    public List<HistoryActionModel> HistoryActions { get; set; }
  }

  public class HistoryActionModel
  {
    public string Area { get; set; }
    public string Controller { get; set; }
    public string Action { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// A Guid is a value type, so an unset StateID reads as Guid.Empty rather than null.
    /// </summary>
    public Guid StateID { get; set; }
  }

  public class HomeActionModel : Models.Global.BaseModel
  {
    public string Name { get; set; }
    public List<UserAction> UserActions { get; set; }
  }

  public class UserAction
  {
    public string Area { get; set; }
    public string Controller { get; set; }
    public string Action { get; set; }
    public string Name { get; set; }
    public string Icon { get; set; }
    public string ColorCode { get; set; }
    public string Key { get; set; }
    /// <summary>
    /// Holds the same type as its parent, so user actions form a tree of any depth.
    /// </summary>
    public List<UserAction> SubActions { get; set; }


  }
}
