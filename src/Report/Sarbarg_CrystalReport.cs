/*
 * Wraps an embedded Crystal Reports layout so callers can load it, reach its five sections and
 * four parameter fields by name, and obtain it through a caching component. Sarbarg_CrystalReport
 * tells the ReportClass base which resource to load and maps each property to a fixed position in
 * the loaded definition. CachedSarbarg_CrystalReport builds a fresh instance in CreateReport and
 * reports fixed cache settings. The named properties only stay correct while the .rpt keeps its
 * sections and parameters in the same order.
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
	public class Sarbarg_CrystalReport : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
	
		
	public Sarbarg_CrystalReport()
	{
	}
	

	/// <summary>
	/// Both resource names are constants and their setters drop any assigned value, so the report
	/// always loads the same embedded .rpt; renaming or moving that file means editing these
	/// strings.
	/// </summary>
	public override string ResourceName
	{
		get
		  { return "Sarbarg_CrystalReport.rpt";}
		set
		  { }
	}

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
		  { return "WebService1.Report.Sarbarg_CrystalReport.rpt"; }
		set
		  { }
	}
		/// <summary>
		/// Each section property casts an entry of ReportDefinition.Sections by position: Section1
		/// to Section5 are indexes 0 to 4.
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
		public Section Section2
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[1]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[2]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[3]));
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
	{   
		get  
		{
			return ((Section)(this.ReportDefinition.Sections[4]));
		}
	}


		/// <summary>
		/// Parameters work the same way on DataDefinition.ParameterFields, so Parameter_Comment1 is
		/// index 3. Browsable(false) and the Hidden serialization setting keep these accessors out
		/// of the property grid and out of designer-written code.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FishNumber
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[0])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_PlaceName
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[1])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_DeskNumber
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[2])); 
		}
	}


		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_Comment1
	{
		get
		{ 
			return ((IParameterField)(this.DataDefinition.ParameterFields[3])); 
		}
	}

	}
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedSarbarg_CrystalReport: System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedSarbarg_CrystalReport()
		{
		}
		//---------------------------cached report interface implementation----------------------------
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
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
		/// Returns a new report on each call and passes on this component's Site, so the report
		/// belongs to the same container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
		   Sarbarg_CrystalReport rpt = new Sarbarg_CrystalReport();
		   rpt.Site = this.Site;
		   return rpt;
		}
		/// <summary>
		/// No customized key is supplied; null is returned for every request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
