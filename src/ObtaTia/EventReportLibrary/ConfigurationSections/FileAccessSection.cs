/*
 * Builds the SQL that fills five checkable filter boxes (file name, access type, user, computer,
 * domain) from Security events with id 560 on 'File' objects. UpdateQueries gives each box its own
 * query. BuildMainQuery unions four branches that read the same events but take user and domain
 * from different parameters, depending on ParamCount (15, or 17/18) and on whether the client-user
 * parameter is '-'. An outer DISTINCT select then picks the box's column, narrowed by the text of
 * the other checked boxes through AddConditions.
 */
namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
  #region Usings

  using System;
  using ConfigurationItems;
  using DocumentLibrary;
  
  #endregion
  /// <summary>
  /// Diese Report - Erweiterung erzeugt einen Report ueber den FILE-Zugriffstyp
  /// </summary>
  public partial class FileAccessSection : EventReportSectionBase
  {
    #region Query
    /// <summary>
    /// {0} is the column listed in a box, {1} the four-branch union aliased NomQuery, and {2} an
    /// optional WHERE clause; the result is distinct and sorted ascending by that column.
    /// </summary>
    private const string cboxQueryDistinct = "SELECT DISTINCT {0} FROM ( {1} ) as NomQuery {2} ORDER BY {0} ASC";
    /// <summary>
    /// The fifteen-parameter branch with a '-' in Param11.
    /// </summary>
    private const string cboxQueryMain15Params = @"
UNION ALL
SELECT DISTINCT ET_Events.EventTime as AccessTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param14 as AccessType,ET_Events.Param15 as Privilege, 
       ET_Events.Type as TypeAccess, ET_Events.Param8 as UserName, ET_Events.Param9 as Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND ET_Events.ParamCount =  15 
AND ET_Events.Param11 = '-'
{0}
";
    /// <summary>
    /// Starts the union without a leading UNION keyword, so BuildMainQuery must append it first.
    /// </summary>
    private const string cboxQueryMain17Or18Params = @"
SELECT DISTINCT  ET_Events.EventTime as AccessTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param15 as AccessType, ET_Events.Param16 as Privilege,
       ET_Events.Type as TypeAccess, ET_Events.Param9 as UserName, ET_Events.Param10 AS Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND (ET_Events.ParamCount =  17 OR ET_Events.ParamCount =  18)  
AND ET_Events.Param12 = '-'
{0}
";
    /// <summary>
    /// Events with 17 or 18 parameters whose Param12 is not '-' take user and domain from Param12
    /// and Param13 instead of Param9 and Param10; UNION here drops duplicate rows.
    /// </summary>
    private const string cboxQueryMain17Or18ParamsClientUser = @"
UNION
SELECT DISTINCT ET_Events.EventTime as AccessTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param15 as AccessType, ET_Events.Param16 as Privilege, 
       ET_Events.Type as TypeAccess, ET_Events.Param12 as UserName, ET_Events.Param13 as Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND (ET_Events.ParamCount =  17 OR ET_Events.ParamCount =  18)  
AND  ET_Events.Param12 <> '-'
{0}
";
    /// <summary>
    /// Same idea for 15-parameter events: when Param11 is not '-', user and domain come from
    /// Param11 and Param12 rather than Param8 and Param9.
    /// </summary>
    private const string cboxQueryMain15ParamsClientUser = @"
UNION
SELECT DISTINCT ET_Events.EventTime as AccessTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param14 as AccessType, ET_Events.Param15 as Privilege,  
       ET_Events.Type as TypeAccess, ET_Events.Param11 as UserName, ET_Events.Param12 as Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND ET_Events.ParamCount =  15 
AND  ET_Events.Param11 <> '-'
{0}
";
    #endregion

    /// <summary>
    /// Konstruktor
    /// </summary>
    public FileAccessSection()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Each box passes itself as the excluded box, so its own selection does not narrow its own
    /// list, while the other checked boxes do.
    /// </summary>
    protected override void UpdateQueries()
    {
      this.ResetLocalConditions();
      this.cboxMainQueryFileName.Query = BuildMainQuery( cboxMainQueryFileName, Translate.FileAccessSectionTexts.C_COLUMN_FILENAME );
      this.cboxMainQueryFileAccessType.Query = BuildMainQuery( cboxMainQueryFileAccessType, Translate.FileAccessSectionTexts.C_COLUMN_ACCESS_TYPE );
      this.cboxMainQueryFileUserName.Query = BuildMainQuery( cboxMainQueryFileUserName, Translate.FileAccessSectionTexts.C_COLUMN_USER_NAME );
      this.cboxMainQueryFileComputer.Query = BuildMainQuery( cboxMainQueryFileComputer, Translate.FileAccessSectionTexts.C_COLUMN_COMPUTER );
      this.cboxMainQueryFileDomain.Query = BuildMainQuery( cboxMainQueryFileDomain, Translate.FileAccessSectionTexts.C_COLUMN_DOMAIN );
    }
    private string BuildMainQuery( CheckComboConfig excludedBox, string elementName )
    {
      string qryConditions = string.Empty;
      // The box's local condition is appended to the WHERE of every branch, after that branch's
      // fixed filters.
      string qryElements = GetLocalCondition( excludedBox ).Replace("{1}","{0}");
      // The branch without a UNION keyword opens the union; the others follow it.
      string mainQry = string.Format( cboxQueryMain17Or18Params, qryElements ) + string.Format( cboxQueryMain15Params, qryElements )
        + string.Format( cboxQueryMain17Or18ParamsClientUser, qryElements ) + string.Format( cboxQueryMain15ParamsClientUser, qryElements );
      // The other boxes narrow the list through the union's columns, which name the user and
      // domain of every branch alike.
      qryConditions += AddConditions( cboxMainQueryFileName, excludedBox, " AND NomQuery.NomFichier = '{0}'" );
      qryConditions += AddConditions( cboxMainQueryFileAccessType, excludedBox, " AND NomQuery.AccessType = '{0}'" );
      qryConditions += AddConditions( cboxMainQueryFileUserName, excludedBox, " AND NomQuery.UserName = '{0}'" );
      qryConditions += AddConditions( cboxMainQueryFileComputer, excludedBox, " AND NomQuery.Computer = '{0}'" );
      qryConditions += AddConditions( cboxMainQueryFileDomain, excludedBox, " AND NomQuery.Domaine = '{0}'" );
      // Only the access-type list drops rows whose event type is 'SUCCESS AUDIT'; the other boxes
      // still list values from those rows.
      if( elementName == Translate.FileAccessSectionTexts.C_COLUMN_ACCESS_TYPE )
      {
        qryConditions += " AND NomQuery.TypeAccess NOT LIKE 'SUCCESS AUDIT'";
      }
      // Every condition starts with ' AND ', so Substring(4) cuts ' AND' and keeps the leading
      // space: ' AND NomQuery.Computer = 'PC1'' becomes 'WHERE NomQuery.Computer = 'PC1''. With no
      // condition, {2} is empty and no WHERE is written.
      return string.Format( cboxQueryDistinct, elementName, mainQry, qryConditions == string.Empty ? string.Empty : "WHERE" + qryConditions.Substring( 4 ) );
    }

    private string AddConditions( CheckComboConfig box, CheckComboConfig excludedBox, string condition )
    {
      if( box.SelectedText == string.Empty || !box.Checked || object.ReferenceEquals( excludedBox, box ) )
      {
        return string.Empty;
      }
      // Single quotes in the selected text are doubled so the text stays inside the SQL string
      // literal, e.g. d'x becomes d''x.
      return string.Format( condition, box.SelectedText.Replace( "'", "''" ) );
    }
  }
}
