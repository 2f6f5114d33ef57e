/*
 * Builds the rows of a custom remains report, with start, incoming, outgoing and finish counts and
 * sums for each combination of chosen groupings. GetRemains reorders the caller's grouping list so
 * the visual groupings come first. It then asks the proxy for a GroupingResult tree whose depth
 * follows that list and turns the tree into rows. Convert makes one row per top-level group and
 * flattens the deeper levels into Child; the ConvertLevel overloads flatten levels into one list.
 * SetField copies each level's key onto a row and SetTotals its totals, after which
 * Directory.JoinWith fills the name fields behind the id properties. The grouping list passed in
 * is changed in place.
 */
using System;
using System.Collections.Generic;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    public class RemainsCustomReport : Directory<RemainsCustomReport>
    {
        /// <summary>
        /// Each JoinWith field names the id property that keys it and the property of the
        /// associated record to copy; the id properties below carry the matching Association types.
        /// Two fields share CertificateId, one taking Number and one taking
        /// RegisterOrganizationName.
        /// </summary>
        [JoinWith("OrganizationId", "FullName")]
        public string _organization;
        [JoinWith("WarehouseDivisionId", "Name")]
        public string _warehouseDivision;
        [JoinWith("ContractorId", "FullName")]
        public string _contractor;
        [JoinWith("ProducerId", "FullName")]
        public string _producer;
        [JoinWith("SourceOrganizationId", "FullName")]
        public string _sourceOrganization;
        [JoinWith("DestinationOrganizationId", "FullName")]
        public string _destinationOrganization;
        [JoinWith("TrnId", "Name")]
        public string _trn;
        [JoinWith("MnnId", "Name")]
        public string _mnn;
        [JoinWith("CertificateId", "Number")]
        public string _certificateNumber;
        [JoinWith("CertificateId", "RegisterOrganizationName")]
        public string _certificateOrgName;
        [JoinWith("HcuId", "FullName")]
        public string _hcu;

        public override object Identifier 
        { 
            // Report rows have no identity of their own; any code asking for one gets
            // NotSupportedException.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Set only by SetGroupText, on the top-level rows when a single visual grouping is used.
        /// </summary>
        public string GroupText
        { get; set; }

        /// <summary>
        /// Holds the flattened rows under a top-level row; it stays null when the group had no
        /// deeper levels and on rows built by the flattening overloads without a split.
        /// </summary>
        public List<RemainsCustomReport> Child { get; set; }

        #region Поля

        #region Итоги

        /// <summary>
        /// Filled by SetTotals. After flattening, a row keeps the totals of the deepest level
        /// reached on its path, because each level overwrites them.
        /// </summary>
        public decimal StartCount { get; set; }
        public decimal StartSumPrice { get; set; }
        public decimal InputCount { get; set; }
        public decimal InputSumPrice { get; set; }
        public decimal OutputCount { get; set; }
        public decimal OutputSumPrice { get; set; }
        public decimal FinishCount { get; set; }
        public decimal FinishSumPrice { get; set; }

        #endregion

        public string Drug { get; set; }
        public int DrugCode { get; set; }

        public Nullable<DateTime> DocumentDate { get; set; }

        public string DocumentText { get; set; }

        public decimal Price { get; set; }

        public string DrugSeries { get; set; }

        public DateTime ExpirationDate { get; set; }

        public string InputDocNum { get; set; }

        public string DocumentType { get; set; }

        public string PurchaseYear { get; set; }
        public int PurchasePeriod { get; set; }

        #endregion

        #region Ссылки

        [Association(typeof(OrganizationView), "Id")]
        public Guid OrganizationId { get; set; }
        public string Organization
        {
            get { return _organization; }
        }

        [Association(typeof(WarehouseDivision), "Id")]
        public int WarehouseDivisionId { get; set; }
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid ContractorId { get; set; }
        public string Contractor
        {
            get { return _contractor; }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid ProducerId { get; set; }
        public string Producer
        {
            get { return _producer; }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid SourceOrganizationId { get; set; }
        public string SourceOrganization
        {
            get { return _sourceOrganization; }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid DestinationOrganizationId { get; set; }
        public string DestinationOrganization
        {
            get { return _destinationOrganization; }
        }
        
        [Association(typeof(DrugName), "Id")]
        public int TrnId { get; set; }
        public string Trn
        {
            get { return _trn; }
        }

        [Association(typeof(DrugName), "Id")]
        public int MnnId { get; set; }
        public string Mnn
        {
            get { return _mnn; }
        }

        [Association(typeof(CertificateView), "Id")]
        public int CertificateId { get; set; }
        public string CertificateNumber
        {
            get { return _certificateNumber;  }
        }

        public string CertificateOrgName
        {
            get { return _certificateOrgName; }
        }

        [Association(typeof(OrganizationView), "Id")]
        public Guid HcuId { get; set; }
        public string HCU
        {
            get { return _hcu; }
        }

        /// <summary>
        /// Joins the number and organization name with a space; when both are null the result is a
        /// single space.
        /// </summary>
        public string Certificate
        {
            get { return _certificateNumber + " " + _certificateOrgName; }
        }

        #endregion

        public void SetTotals(GroupingResult item)
        {
            // Decimal.Round uses banker's rounding, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
            StartCount = Decimal.Round(item.StartCount, 2);
            StartSumPrice = Decimal.Round(item.StartSumPrice, 2);
            InputCount = Decimal.Round(item.InputCount, 2);
            InputSumPrice = Decimal.Round(item.InputSumPrice, 2);
            OutputCount = Decimal.Round(item.OutputCount, 2);
            OutputSumPrice = Decimal.Round(item.OutputSumPrice, 2);
            FinishCount = Decimal.Round(item.FinishCount, 2);
            FinishSumPrice = Decimal.Round(item.FinishSumPrice, 2);
        }

        public void SetField(CustomReportGrouping grouping, GroupingResult result)
        {
            // Each grouping writes only its own key. Id is unboxed to the exact type, so an Id
            // holding another type throws InvalidCastException. None, or any value not listed,
            // ends in BusinessLogicException.
            switch (grouping)
            {
                case CustomReportGrouping.DocumentDate:
                    // A null Id gives a null DocumentDate here, while the casts to Guid, int,
                    // decimal and DateTime below throw on a null Id.
                    DocumentDate = (Nullable<DateTime>)result.Id;
                    break;
                case CustomReportGrouping.DocumentText:
                // Three groupings share the DocumentText slot, so one row cannot keep more than
                // one of them.
                case CustomReportGrouping.SchetMain:
                case CustomReportGrouping.Sort:
                    DocumentText = result.Text;
                    break;
                case CustomReportGrouping.Organization:
                    OrganizationId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.WarehouseDivision:
                    WarehouseDivisionId = (int)result.Id;
                    break;
                case CustomReportGrouping.Contractor:
                    ContractorId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DrugMnn:
                    MnnId = (int)result.Id;
                    break;
                case CustomReportGrouping.DrugTrn:
                    TrnId = (int)result.Id;
                    break;
                case CustomReportGrouping.Drug:
                    Drug = result.Text;
                    break;
                case CustomReportGrouping.SourceOrganization:
                    SourceOrganizationId = (Guid)result.Id;
                    break;                
                case CustomReportGrouping.DestinationOrganization:
                    DestinationOrganizationId = (Guid)result.Id;
                    break;                   
                case CustomReportGrouping.Price:
                    Price = (decimal)result.Id;
                    break;
                case CustomReportGrouping.DrugSeries:
                    DrugSeries = result.Text;
                    break;
                case CustomReportGrouping.ExpDate:
                    ExpirationDate = (DateTime)result.Id;
                    break;
                case CustomReportGrouping.Producer:
                    ProducerId = (Guid)result.Id;
                    break;
                case CustomReportGrouping.InputDocNum:
                    InputDocNum = result.Text;
                    break;
                case CustomReportGrouping.DocumentType:
                    DocumentType = result.Text;
                    break;
                case CustomReportGrouping.DrugCode:
                    // Parsed from Text rather than unboxed from Id; text that is not a whole
                    // number throws FormatException.
                    DrugCode = Int32.Parse(result.Text);
                    break;
                case CustomReportGrouping.PurchaseYear:
                    PurchaseYear = result.Text;
                    break;
                case CustomReportGrouping.PurchasePeriod:
                    PurchasePeriod = (int)result.Id;
                    break;
                case CustomReportGrouping.Certificate:
                    CertificateId = (int)result.Id;
                    break;
                case CustomReportGrouping.HCU:
                    HcuId = (Guid)result.Id;
                    break;              
                case CustomReportGrouping.DrugForm:
                // These groupings are accepted but leave no key on the row, which still receives
                // the level's totals.
                case CustomReportGrouping.DrugGroup:
                case CustomReportGrouping.FinanceSource:
                    break;
                default:
                    throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
            }
        }

        /// <summary>
        /// Copies the visual grouping's key, as text, into GroupText on each row. Only five
        /// groupings are handled; any other throws on the first row, while an empty list never
        /// throws. Contractor and DestinationOrganization read JoinWith fields, so this must run
        /// after Directory.JoinWith.
        /// </summary>
        private static void SetGroupText(CustomReportGrouping grouping, List<RemainsCustomReport> remains)
        {
            foreach (var rem in remains)
            {
                switch (grouping)
                {
                    case CustomReportGrouping.DocumentText:
                        {
                            rem.GroupText = rem.DocumentText;
                            break;
                        }
                    case CustomReportGrouping.Contractor:
                        {
                            rem.GroupText = rem.Contractor;
                            break;
                        }
                    case CustomReportGrouping.Drug:
                        {
                            rem.GroupText = rem.Drug;
                            break;
                        }
                    case CustomReportGrouping.DestinationOrganization:
                        {
                            rem.GroupText = rem.DestinationOrganization;
                            break;
                        }
                    case CustomReportGrouping.DrugSeries:
                        {
                            rem.GroupText = rem.DrugSeries;
                            break;
                        }
                    default:
                        throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
                }
            }
        }

        public RemainsCustomReport Clone()
        {
            // MemberwiseClone is shallow: the clone shares the Child list and strings with the
            // original and carries all its keys and totals until they are overwritten.
            return (RemainsCustomReport)this.MemberwiseClone();
        }

        public static List<RemainsCustomReport> GetRemains(IBenefitProxy proxy, List<CustomReportGrouping> grouping, CustomReportGrouping visualGrouping, 
                                                           Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Moves the visual grouping to the front of the caller's list in place, so [Drug,
            // Price] with visual Price becomes [Price, Drug]. With None nothing is inserted.
            grouping.Remove(visualGrouping);

            if(visualGrouping != CustomReportGrouping.None)
                grouping.Insert(0, visualGrouping);
            
            var groupingResult = proxy.GetRemainsCustomReport(grouping, filters, userId);

            List<RemainsCustomReport> res = null; 
            
            if (visualGrouping != CustomReportGrouping.None) 
            {
                // Convert takes the first grouping off the list, so the top rows are keyed by the
                // visual grouping and the Child rows use the remaining groupings from level 0.
                res = RemainsCustomReport.Convert(groupingResult, grouping);
            }
            else 
            {
                // With no visual grouping the whole tree is flattened into one list, where level 0
                // matches grouping[0].
                res = RemainsCustomReport.ConvertLevel(groupingResult, grouping, 0, null, null);
            }

            // Fills the name fields on the top rows. Child lists are separate lists, so they are
            // joined one by one below.
            Directory.JoinWith(proxy, res);
                      
            if (visualGrouping != CustomReportGrouping.None) 
            {
                foreach (var item in res)
                {
                    if (item.Child != null)
                    {
                        Directory.JoinWith(proxy, item.Child);
                    }
                }

                // Runs after the joins so that group text built from names is already filled.
                SetGroupText(visualGrouping, res);
            }
           
            return res;
        }

        public static List<RemainsCustomReport> GetRemains(IBenefitProxy proxy, List<CustomReportGrouping> grouping, List<CustomReportGrouping> visualGrouping, 
                                                           Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Removes every visual grouping first, then inserts each at the front in turn, so the
            // last of them ends up first. For example, [A, B, C, D] with visual [C, B] becomes [A,
            // D] and then [B, C, A, D].
            if (visualGrouping != null && visualGrouping.Count > 0)
            {
                foreach (var vg in visualGrouping) 
                {
                    grouping.Remove(vg);
                }
                foreach (var vg in visualGrouping) 
                {
                    grouping.Insert(0, vg);                
                }
            }

            var groupingResult = proxy.GetRemainsCustomReport(grouping, filters, userId);
            List<RemainsCustomReport> nr = null;

            if (visualGrouping == null || visualGrouping.Count == 0)
            {
                // Without visual groupings this overload makes top-level rows with Child lists,
                // whereas the single-grouping GetRemains flattens everything in that case.
                nr = RemainsCustomReport.Convert(groupingResult, grouping);
            }
            else 
            {
                // Flattens the visual levels and keeps the first non-visual level, with everything
                // below it, as Child lists.
                nr = RemainsCustomReport.ConvertLevel(groupingResult, grouping, visualGrouping, 0, null, null);
            }
            
            Directory.JoinWith(proxy, nr);

            // Child lists from either conversion are joined separately from the top rows.
            foreach (var item in nr) 
            {               
                if (item.Child != null)
                {
                    Directory.JoinWith(proxy, item.Child);                                      
                }
            }

            return nr;            
        }

        private static List<RemainsCustomReport> Convert(List<GroupingResult> groupingResult, List<CustomReportGrouping> grouping)
        {
            // A null tree yields null, not an empty list.
            if (groupingResult == null) return null;

            List<RemainsCustomReport> result = new List<RemainsCustomReport>();

            // Takes the top grouping off the shared list, which also changes the caller's list,
            // and the children are then converted with the remaining groupings from level 0. For
            // [Drug, Price, DrugSeries], the top rows get Drug and each Child list holds flattened
            // Price and DrugSeries rows. An empty grouping list throws ArgumentOutOfRangeException
            // here.
            CustomReportGrouping gr = grouping[0];
            grouping.RemoveAt(0);

            foreach (var item in groupingResult)
            {
                RemainsCustomReport remain = new RemainsCustomReport();
                remain.SetField(gr, item);
                remain.SetTotals(item);

                // Groups without deeper levels keep Child null.
                if (item.List != null && item.List.Count > 0)
                {
                    remain.Child = ConvertLevel(item.List, grouping, 0, null, null);
                }

                result.Add(remain);
            }

            return result;
        }

        /// <summary>
        /// Flattens the tree depth-first, so each leaf path becomes one row that carries the keys
        /// of every level above it. The first child reuses the parent's row. Later children clone
        /// the current row, which keeps the upper keys already set, and are appended after the rows
        /// of the earlier children. For example, Drug A with prices 10 and 20 gives rows (A, 10)
        /// and (A, 20).
        /// </summary>
        private static List<RemainsCustomReport> ConvertLevel(List<GroupingResult> remains, List<CustomReportGrouping> grouping,
                                                              int level, List<RemainsCustomReport> result, RemainsCustomReport current)
        {                                               
            if (result == null) 
            {
                result = new List<RemainsCustomReport>();
            }
            // Stays false until the incoming current row has been claimed by the first child at
            // this level; after that each further child works on a clone.
            bool currentFinished = false;
            RemainsCustomReport r;

            foreach (var rem in remains)
            {
                r = null;

                //текущая запись еще не добавлена в результат
                if (current == null)
                {
                    // At the top call there is no parent row, so each top-level group starts a new
                    // row that is added at once, keeping the tree's order.
                    r = new RemainsCustomReport();
                    result.Add(r);
                }
                else
                //если текущий элемент уже добавлен в результат, но к нему ничего еще не добавлялось                    
                if (result.Contains(current) && !currentFinished)
                {
                    r = current;
                    currentFinished = true;
                }
                else
                //если текущий элемент уже добавлен в результат и с ним уже работали хоть как то                   
                if (result.Contains(current))
                {
                    //если с этим элементом были внесены данные об остатках, то нужно добавить еще один в результат
                    if (currentFinished)
                    {
                        // The clone starts from the row as the previous child's recursion left it,
                        // so the keys above this level are already in place and this level's key
                        // is written next.
                        r = current.Clone();

                        result.Add(r);
                    }
                }

                // grouping[level] chooses which key this level writes; a tree deeper than the list
                // throws ArgumentOutOfRangeException.
                r.SetField(grouping[level], rem);

                // Overwrites the totals written by the levels above, so the row ends with the
                // totals of the deepest level on its path.
                r.SetTotals(rem);

                if (rem.List != null && rem.List.Count > 0)
                {
                    // The same list is passed down and returned, so rows from deeper levels are
                    // appended in depth-first order.
                    result = ConvertLevel(rem.List, grouping, level + 1, result, r);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds rows the same way as the flat ConvertLevel, but keeps flattening only while the
        /// next grouping is a visual one. At the first non-visual level, the subtree goes into the
        /// Child of the current row. That subtree is flattened from scratch by the other overload
        /// with level + 1, so it still indexes the full grouping list.
        /// </summary>
        private static List<RemainsCustomReport> ConvertLevel(List<GroupingResult> remains, List<CustomReportGrouping> grouping, List<CustomReportGrouping> visualGrouping,
                                                              int level, List<RemainsCustomReport> result, RemainsCustomReport current)
        {
            if (result == null)
            {
                result = new List<RemainsCustomReport>();
            }
            bool currentFinished = false;
            RemainsCustomReport r;

            foreach (var rem in remains)
            {
                r = null;

                //текущая запись еще не добавлена в результат
                if (current == null)
                {
                    r = new RemainsCustomReport();
                    result.Add(r);
                }
                else
                //если текущий элемент уже добавлен в результат, но к нему ничего еще не добавлялось                    
                    if (result.Contains(current) && !currentFinished)
                    {
                        r = current;
                        currentFinished = true;
                    }
                    else
                    //если текущий элемент уже добавлен в результат и с ним уже работали хоть как то                   
                        if (result.Contains(current))
                        {
                            //если с этим элементом были внесены данные об остатках, то нужно добавить еще один в результат
                            if (currentFinished)
                            {
                                r = current.Clone();

                                result.Add(r);
                            }
                        }

                r.SetField(grouping[level], rem);

                r.SetTotals(rem);

                if (rem.List != null && rem.List.Count > 0)
                {
                    // Looks at the grouping one level down; a non-empty List with no grouping left
                    // at level + 1 throws ArgumentOutOfRangeException.
                    if (visualGrouping.Contains(grouping[level + 1]))
                    {
                        result = ConvertLevel(rem.List, grouping, visualGrouping, level + 1, result, r);
                    }
                    else 
                    {
                        // Child rows start fresh with a null result and no current row, so they
                        // carry only the keys of the lower levels, not those of the parent row.
                        r.Child = RemainsCustomReport.ConvertLevel(rem.List, grouping, level + 1, null, null);
                    }                    
                }
            }

            return result;
        }
    }
}
