/*
 * Wraps the stock transfer web service operations for the mobile data layer. Each public method
 * calls the inherited Client's CallServiceMethod with three delegates: one builds the typed
 * request from the method's arguments, one calls the matching IStockTransfer channel operation,
 * and one copies fields from the response into a result object derived from FunctionResult. The
 * note number that QuickTransfer returns is the key the other note-based calls take:
 * GetQuickTransferItems to list positions, FinishQuickTransfer to close the note and
 * DeleteStockTransferPositions to remove positions.
 */
namespace OBDALIA.Mobile.Data.Functions.StockManagement
{
  using System.Collections.Generic;
  using System.Linq;

  using OBDALIA.Mobile.Auxiliary;
  using OBDALIA.Mobile.Auxiliary.UserAuthorization;
  using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer;
  using OBDALIA.Mobile.Data.Connections.LCWebService;
  using OBDALIA.Mobile.Settings;
  using OBDALIA.Mobile.ViewModels.Models.StockManagement.StockTransfer;

  /// <summary>
  /// Keeps no state of its own beyond what FunctionsBase holds, such as the Client used by every
  /// call.
  /// </summary>
  public class StockTransferFunctions : FunctionsBase
  {
    #region

    #region .ctor

    /// <summary>
    /// Hands the database settings and connection state to FunctionsBase, which supplies the Client
    /// that all calls below use.
    /// </summary>
    public StockTransferFunctions(
      DatabaseSettings databaseSettings,
      ConnectionState connectionState) : base(databaseSettings, connectionState)
    {
    }

    #endregion

    #region QuickTransfer

    /// <summary>
    /// Passing a null note number sends the request without a note. The service's response supplies
    /// the note number to use afterwards. withoutStockPosting is nullable and is forwarded
    /// unchanged, including null.
    /// </summary>
    public QuickTransferResult QuickTransfer(
      List<QuickTransferItem> items,
      long? stockTransferNoteNumber = null,
      string bookingInfo = null,
      bool checkItemStockLevel = false,
      bool checkForConsignmentNotes = false,
      bool useSmartCenterConsignmentBooking = false,
      long? orderInx = null,
      long? parentPackingEmptiesInx = null,
      bool? withoutStockPosting = false,
      QuickTransferPositionType transferType = QuickTransferPositionType.FreeTransfer)
    {
      // Arguments are copied into the request as given, without any checks here, so defaults such
      // as FreeTransfer or a false withoutStockPosting reach the service unless the caller
      // overrides them.
      return this.Client
        .CallServiceMethod<
          QuickTransferRequest,
          QuickTransferResponse,
          IStockTransfer,
          QuickTransferResult>(
          delegate
          {
            return
              new QuickTransferRequest
              {
                StockTransferNoteNumber = stockTransferNoteNumber,
                CheckItemStockLevel = checkItemStockLevel,
                BookingInfo = bookingInfo,
                CheckForConsignmentNotes = checkForConsignmentNotes,
                UseSmartCenterConsignmentBooking = useSmartCenterConsignmentBooking,
                OrderInx = orderInx,
                ParentPackingEmptiesInx = parentPackingEmptiesInx,
                TransferType = transferType,
                WithoutStockPosting = withoutStockPosting,
                Items = items
              };
          },
          delegate(QuickTransferRequest request, IStockTransfer channel)
          {
            return channel.QuickTransfer(request);
          },
          delegate(QuickTransferResponse response, QuickTransferResult r)
          {
            // Only these five fields are copied back. ResultType is not set by this mapper, unlike
            // ExecuteCompleteStockTransfer, so it keeps whatever value it has when the mapper
            // runs.
            r.StockTransferNoteNumber = response.StockTransferNoteNumber;
            r.SourceStockNumber = response.SourceStockNumber;
            r.SourceStockLocationName = response.SourceStockLocationName;
            r.TargetStockLocationName = response.TargetStockLocationName;
            r.TargetStockNumber = response.TargetStockNumber;
          });
    }

    #endregion

    #region GetQuickTransferItems

    /// <summary>
    /// A null availableSerialNumbersOnly is forwarded as null, leaving the choice to the service.
    /// </summary>
    public GetQuickTransferItemsResult GetQuickTransferItems(long stockTransferNoteNumber, bool? availableSerialNumbersOnly = null)
    {
      return this.Client
        .CallServiceMethod<
          GetQuickTransferItemsRequest,
          GetQuickTransferItemsResponse,
          IStockTransfer,
          GetQuickTransferItemsResult>(
          delegate
          {
            return
              new GetQuickTransferItemsRequest
              {
                StockTransferNoteNumber = stockTransferNoteNumber,
                AvailableSerialNumbersOnly = availableSerialNumbersOnly
              };
          },
          delegate(GetQuickTransferItemsRequest request, IStockTransfer channel)
          {
            return channel.GetQuickTransferItems(request);
          },
          delegate(GetQuickTransferItemsResponse response, GetQuickTransferItemsResult r)
          {
            // The list is created before the loop, so Items is an empty list rather than null when
            // the response holds no items.
            r.Items = new List<StockTransferItemModel>();

            foreach (var x in response.Items)
            {

              // An item with at least one serial or lot entry is split into one row per entry,
              // each with its own SerialLot and Quantity. For example, an item with entries of 3
              // and 2 gives two rows with quantities 3 and 2 that share the same Inx, item number
              // and locations.
              if (x.SerialLotQuantities != null && x.SerialLotQuantities.Any())
              {
                foreach (var entry in x.SerialLotQuantities)
                {
                  // Every row from this response is marked IsBooked, because the positions already
                  // exist on the note.
                  r.Items.Add(
                    new StockTransferItemModel
                    {
                      Inx = x.Inx,
                      Description1 = x.ItemDescription1,
                      IsBooked = true,
                      ItemNumber = x.ItemNumber,
                      SourceStockNumber = x.SourceStockNumber,
                      SourceStockLocationName = x.SourceStockLocationName,
                      TargetStockNumber = x.TargetStockNumber,
                      TargetStockLocationName = x.TargetStockLocationName,
                      SerialLot = entry.SerialLotNumber,
                      Quantity = entry.Quantity,
                      QuantityUnit = x.QuantityUnit
                    });
                }
              }
              else
              {
                // With a null or empty SerialLotQuantities, the item becomes a single row that
                // carries the item's total Quantity, and SerialLot is left unset.
                r.Items.Add(new StockTransferItemModel
                {
                  Inx = x.Inx,
                  Description1 = x.ItemDescription1,
                  IsBooked = true,
                  ItemNumber = x.ItemNumber,
                  SourceStockNumber = x.SourceStockNumber,
                  SourceStockLocationName = x.SourceStockLocationName,
                  TargetStockNumber = x.TargetStockNumber,
                  TargetStockLocationName = x.TargetStockLocationName,
                  Quantity = x.Quantity,
                  QuantityUnit = x.QuantityUnit
                });
              }
            }
          });
    }

    #endregion

    #region ExecuteCompleteStockTransfer

    /// <summary>
    /// Moves between a source and a target stock and location, with no note number involved.
    /// </summary>
    public ExecuteCompleteStockTransferResult ExecuteCompleteStockTransfer(
      long sourceStockNumber,
      string sourceStockLocationName,
      long targetStockNumber,
      string targetStockLocationName)
    {
      return this.Client
        .CallServiceMethod<
          ExecuteCompleteStockTransferRequest,
          ExecuteCompleteStockTransferResponse,
          IStockTransfer,
          ExecuteCompleteStockTransferResult>(
          delegate
          {
            return
              new ExecuteCompleteStockTransferRequest
              {
                SourceStockNumber = sourceStockNumber,
                SourceStockLocationName = sourceStockLocationName,
                TargetStockNumber = targetStockNumber,
                TargetStockLocationName = targetStockLocationName
              };
          },
          delegate(ExecuteCompleteStockTransferRequest request, IStockTransfer channel)
          {
            return channel.ExecuteCompleteStockTransfer(request);
          },
          delegate(ExecuteCompleteStockTransferResponse response, ExecuteCompleteStockTransferResult r)
          {
            // The service's boolean Result is the only thing that decides the outcome: false
            // becomes Error and true becomes Success.
            if (!response.Result)
              r.ResultType = FunctionResultType.Error;
            else
              r.ResultType = FunctionResultType.Success;

            // StockTransferNumber is copied whether the call reported success or not.
            r.StockTransferNumber = response.StockTransferNumber;
          });
    }

    #endregion

    #region FinishQuickTransfer

    /// <summary>
    /// Sends the note number together with the target stock and location, and reads nothing back.
    /// </summary>
    public FinishQuickTransferResult FinishQuickTransfer(
      long stockTransferNoteNumber,
      long targetStockNumber,
      string targetStockLocationName)
    {
      return this.Client
        .CallServiceMethod<
          FinishQuickTransferRequest,
          FinishQuickTransferResponse,
          IStockTransfer,
          FinishQuickTransferResult>(
          delegate
          {
            return
              new FinishQuickTransferRequest
              {
                StockTransferNoteNumber = stockTransferNoteNumber,
                TargetStockNumber = targetStockNumber,
                TargetStockLocationName = targetStockLocationName,
              };
          },
          delegate(FinishQuickTransferRequest request, IStockTransfer channel)
          {
            return channel.FinishQuickTransfer(request);
          },
          delegate(FinishQuickTransferResponse response, FinishQuickTransferResult r)
          {
            // nothing to do
          });
    }

    #endregion

    #region DeleteStockTransferPositions

    /// <summary>
    /// Both the nullable note number and the list of position Inx values are forwarded unchanged,
    /// including null.
    /// </summary>
    public DeleteStockTransferPositionsResult DeleteStockTransferPositions(
      long? stockTransferNoteNumber,
      List<long> stockTransferInxList)
    {
      return this.Client
        .CallServiceMethod<
          DeleteStockTransferPositionsRequest,
          DeleteStockTransferPositionsResponse,
          IStockTransfer,
          DeleteStockTransferPositionsResult>(
          delegate
          {
            return 
              new DeleteStockTransferPositionsRequest
              {
                StockTransferNoteNoteNumber = stockTransferNoteNumber,
                StockTransferInxList = stockTransferInxList,
              };
          },
          delegate(DeleteStockTransferPositionsRequest request, IStockTransfer channel)
          {
            return channel.DeleteStockTransferPositions(request);
          },
          delegate(DeleteStockTransferPositionsResponse response, DeleteStockTransferPositionsResult r)
          {
            // nothing to do
          });
    }

    #endregion



    #endregion

    #region result classes

    /// <summary>
    /// Every property is nullable, so a value the response did not supply stays null.
    /// </summary>
    public class QuickTransferResult : FunctionResult
    {
      #region properties

      /// <summary>
      /// This note number can be passed to later QuickTransfer calls and to the other note-based
      /// methods here.
      /// </summary>
      public long? StockTransferNoteNumber { get; set; }
      public long? SourceStockNumber { get; set; }
      public string SourceStockLocationName { get; set; }
      public long? TargetStockNumber { get; set; }
      public string TargetStockLocationName { get; set; }

      #endregion
    }

    /// <summary>
    /// Items holds one row per serial or lot entry, or one row per item that has none, so its count
    /// can exceed the number of items in the response.
    /// </summary>
    public class GetQuickTransferItemsResult : FunctionResult
    {
      #region properties

      public List<StockTransferItemModel> Items { get; set; }

      #endregion
    }

    public class ExecuteCompleteStockTransferResult : FunctionResult
    {
      #region properties

      /// <summary>
      /// Unlike the nullable numbers on QuickTransferResult, this is a plain long, so it stays 0 if
      /// it is never assigned.
      /// </summary>
      public long StockTransferNumber { get; set; }

      #endregion
    }

    /// <summary>
    /// Has no members of its own, and FinishQuickTransfer fills none.
    /// </summary>
    public class FinishQuickTransferResult : FunctionResult
    {
    }

    /// <summary>
    /// Has no members of its own, so any outcome a caller reads comes from FunctionResult.
    /// </summary>
    public class DeleteStockTransferPositionsResult : FunctionResult
    {
    }

    #endregion
  }
}
