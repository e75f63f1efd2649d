/*
 * Exposes an embedded Crystal Reports layout with 31 sections and 23 parameter fields through
 * named properties, plus a caching component that produces it. SpeedInvoice1_CrystalReport fixes
 * the resource the ReportClass base loads and turns each property into a positional lookup:
 * Section properties read ReportDefinition.Sections[i] and Parameter_ properties read
 * DataDefinition.ParameterFields[i]. CachedSpeedInvoice1_CrystalReport answers the ICachedReport
 * questions with constants and creates a new report per CreateReport call. Every name is only as
 * right as the index behind it, which must track the order inside the .rpt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports;

namespace WebService1.Report
{
	public class SpeedInvoice1_CrystalReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	
		
	public SpeedInvoice1_CrystalReport()
	{
	}
	

	/// <summary>
	/// ResourceName is the short file name, and FullResourceName below adds the WebService1.Report
	/// prefix. Both ignore assignments, so renaming or moving the embedded file means editing these
	/// strings.
	/// </summary>
	public override string ResourceName
	{
		get
		  { return "SpeedInvoice1_CrystalReport.rpt";}
		set
		  { }
	}

	/// <summary>
	/// Fixed at true; the setter discards whatever is assigned.
	/// </summary>
	public override bool NewGenerator
	{
		get
		  { return true;}
		set
		  { }
	}

	public override string FullResourceName
	{
		get
		  { return "WebService1.Report.SpeedInvoice1_CrystalReport.rpt"; }
		set
		  { }
	}
		/// <summary>
		/// Section1 is position 0. The section properties do not follow their names' numbering:
		/// ReportHeaderSection3 is index 1, before ReportHeaderSection2 at 2, and Section2 is index
		/// 4. Look up the index rather than inferring it from the name.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[0]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection3
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[1]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection2
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[2]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection4
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[3]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[4]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[5]));
		}
	}


		/// <summary>
		/// DetailSection5 is index 6, ahead of DetailSection2, 3 and 4 at indexes 7, 8 and 9. The
		/// detail sections therefore sit between Section3 (5) and Section4 (10).
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection5
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[6]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection2
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[7]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection3
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[8]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection4
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[9]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[10]));
		}
	}


		/// <summary>
		/// The ReportFooterSection_ properties occupy the contiguous run of indexes 11 to 29 in the
		/// order declared here; for example ReportFooterSection_Sood is index 14 and
		/// ReportFooterSection_PeikName is index 19. Inserting or removing a footer section in the
		/// layout shifts every later index, and each affected property then returns a neighbouring
		/// section instead.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_WithoutDiscout
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[11]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Nakhales
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[12]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Adjustment
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[13]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Sood
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[14]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_GhabelePardakht
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[15]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Tasviyeh
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[16]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_EndBarcode
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[17]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_TelCustomer
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[18]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_PeikName
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[19]));
		}
	}


		/// <summary>
		/// The five EndComment footer sections are consecutive at 20 to 24. They pair with
		/// Parameter_EndComment1 to 5 only by name; the parameters themselves are not consecutive.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_EndComment1
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[20]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_EndComment2
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[21]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_EndComment3
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[22]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_EndComment4
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[23]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_EndComment5
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[24]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Kalam
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[25]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_PoweredBy
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[26]));
		}
	}


		/// <summary>
		/// ReportFooterSection_Lottery1 (27), ReportFooterSection_Text2Lottery (28) and
		/// ReportFooterSection_Lottery2 (29) are the last footer parts before Section5.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Lottery1
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[27]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Text2Lottery
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[28]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection_Lottery2
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[29]));
		}
	}


		/// <summary>
		/// Section5 is index 30, the highest used here, so the layout must hold at least 31
		/// sections for every section property to resolve.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[30]));
		}
	}


		/// <summary>
		/// Parameter fields are read by position in DataDefinition.ParameterFields and cast to
		/// IParameterField. Parameter_Sarbarg1 is index 0 while Parameter_Sarbarg2 is index 14, and
		/// each accessor returns whatever field sits in its slot.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Sarbarg1
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[0])); 
		}
	}


		/// <summary>
		/// Parameter_EndComment1 and 2 take indexes 1 and 2, while EndComment3 to 5 come much later
		/// at 20 to 22, so the series is split across the list.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_EndComment1
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[1])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_EndComment2
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[2])); 
		}
	}


		/// <summary>
		/// Indexes 3 to 13 continue in declaration order: HasArm 3, ServiceText 4, AfzoodehText 5,
		/// DiscountText 6, CurrencyText 7, PrintCode 8, PrintAddress 9, TotalBarcode 10, Kalam 11,
		/// JameKoleInvoice 12, WithProductCode 13.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_HasArm
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[3])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ServiceText
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[4])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_AfzoodehText
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[5])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_DiscountText
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[6])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyText
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[7])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PrintCode
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[8])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PrintAddress
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[9])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_TotalBarcode
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[10])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Kalam
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[11])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_JameKoleInvoice
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[12])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_WithProductCode
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[13])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Sarbarg2
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[14])); 
		}
	}


		/// <summary>
		/// Parameter_PrintCommentRowInFori is index 15, between Sarbarg2 and the lottery group.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PrintCommentRowInFori
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[15])); 
		}
	}


		/// <summary>
		/// The lottery parameters run from 16 to 19: LotteryId, Text1Lottery, LotteryDate,
		/// Text2Lottery.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_LotteryId
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[16])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Text1Lottery
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[17])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_LotteryDate
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[18])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Text2Lottery
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[19])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_EndComment3
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[20])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_EndComment4
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[21])); 
		}
	}


		/// <summary>
		/// Parameter_EndComment5 at index 22 is the last, so the layout needs 23 parameter fields
		/// for all of these accessors to resolve.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_EndComment5
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[22])); 
		}
	}

	}
	/// <summary>
	/// ToolboxBitmap takes its toolbox icon from the report.bmp resource in the assembly that holds
	/// ExportOptions.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedSpeedInvoice1_CrystalReport: System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedSpeedInvoice1_CrystalReport()
		{
		}
		//---------------------------cached report interface implementation----------------------------
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// All three ICachedReport settings are constants with empty setters. The report is
			// always cacheable, database logon info is never shared, and the timeout is
			// CachedReportConstants.DEFAULT_TIMEOUT.
			set{}
			get{return true;}
		}
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			set{}
			get{return false;}
		}
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			set{}
			get{return CachedReportConstants.DEFAULT_TIMEOUT;}
		}
		/// <summary>
		/// Builds a new SpeedInvoice1_CrystalReport on each call and copies this component's Site
		/// to it, tying the report to the same container as the component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
		   SpeedInvoice1_CrystalReport rpt = new SpeedInvoice1_CrystalReport();
		   rpt.Site = this.Site;
		   return rpt;
		}
		/// <summary>
		/// Returns null for every request, so no customized key is given.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
