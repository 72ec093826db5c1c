/*
 * Links a command coupler to a native conversion data block, and also holds material-derived table
 * names and parallel thickness-range lists. The block starts null and is created only by
 * setBandTableNotSelected, which builds it lazily, or by prepareDataForExistingGaugetable, which
 * always rebuilds it. Gauge thickness, gauge environment, 2009-format and K-factor queries pass
 * that pointer to native routines. The gauge environment and K-factor calls act only when the
 * command's request is a FeatureRequest_c. The string getters return stored fields, and
 * findThicknessRange scans the parallel range lists by index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CmdInterface;
using CouplingBase;
using SolidCore;

namespace SheetMetalCoupling
{
	public class ConverTOSMCmdCoupler_c : IConvertSMCmdCoupler
	{
		public CmdCoupler_c m_cmdCoupler;

		public string m_procName;

		/// <summary>
		/// Native block of 56 bytes owned by this object; it is null until one of the two creating
		/// methods runs.
		/// </summary>
		public unsafe uiConvertSMdata_c* m_convetdata;

		public string m_selFolderName;

		public string m_gaugeTableNameFromMaterial;

		public string m_bendTablePathFromMaterial;

		public string m_bendTableNameFromMaterial;

		public string m_bendCalTablePathFromMaterial;

		public string m_bendCalTableNameFromMaterial;

		/// <summary>
		/// The range lists are parallel and indexed by range; findThicknessRange reads index 0 to
		/// m_thicknessRangeCount - 1 from each, so each list needs at least that many entries.
		/// </summary>
		public List<int> m_thicknessRangeFromOpArray;

		public List<double> m_thicknessRangeFromValArray;

		public List<int> m_thicknessRangeToOpArray;

		public List<double> m_thicknessRangeToValArray;

		public List<int> m_thicknessRangeUnitArray;

		public List<int> m_thicknessRangeDevMethodArray;

		public List<double> m_thicknessRangeDevValArray;

		/// <summary>
		/// Number of ranges findThicknessRange scans; zero makes it return -1 at once.
		/// </summary>
		public int m_thicknessRangeCount;

		public int m_paramTypeFromMaterial;

		public unsafe ConverTOSMCmdCoupler_c(CmdCoupler_c cmdCoupler)
		{
			m_cmdCoupler = cmdCoupler;
			m_convetdata = null;
		}

		public virtual string getFullGaugeTableNameFromMaterial()
		{
			string result = m_gaugeTableNameFromMaterial;
			GC.KeepAlive(this);
			return result;
		}

		public virtual string getProcName()
		{
			string result = m_procName;
			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe double getGaugeThickness(int seletedGaugeIndex)
		{
			double result = Module1.getGaugeThickness(m_convetdata, seletedGaugeIndex);
			GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe void setGaugeTableEnv()
		{
			// For any other request type this does nothing.
			if (m_cmdCoupler.Request is FeatureRequest_c)
			{
				Module1.setGaugeTableEnv(m_convetdata);
				GC.KeepAlive(this);
			}
			else
			{
				GC.KeepAlive(this);
			}
		}

		public virtual unsafe void getGaugeTableEnv()
		{
			if (m_cmdCoupler.Request is FeatureRequest_c)
			{
				Module1.getGaugeTableEnv(m_convetdata);
				GC.KeepAlive(this);
			}
			else
			{
				GC.KeepAlive(this);
			}
		}

		public virtual unsafe void setBandTableNotSelected()
		{
			uiBaseDoc_c* baseDoc = (uiBaseDoc_c*)m_cmdCoupler.BaseDoc;
			// Builds the block only if none exists; an existing block is reused, unlike
			// prepareDataForExistingGaugetable, which always replaces it.
			if (m_convetdata == null)
			{
				// The 56-byte size here must match the size passed to delete when the block is
				// freed.
				uiConvertSMdata_c* ptr = (uiConvertSMdata_c*)Module1.@new(56uL);
				try
				{
					// If allocation yields null the field stays null, and that null is still
					// passed to setBendTableNotSelected below.
					if (ptr == null)
					{
						m_convetdata = null;
					}
					else
					{
						m_convetdata = Module1.constructConvertSMdata(ptr, (uiModelDoc_c*)baseDoc);
					}
				}
				catch
				{
					// Frees the raw block if construction throws, then rethrows.
					Module1.delete(ptr, 56uL);
					throw;
				}
			}
			Module1.setBendTableNotSelected(m_convetdata);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool is2009Format()
		{
			// With no block this returns false without a native call; otherwise any nonzero native
			// result counts as true.
			if (m_convetdata != null)
			{
				if (Module1.is2009Format(m_convetdata) != 0)
				{
					GC.KeepAlive(this);
					return true;
				}
				return false;
			}
			return false;
		}

		public virtual string getOutPutFolder()
		{
			string selFolderName = m_selFolderName;
			GC.KeepAlive(this);
			return selFolderName;
		}

		public virtual unsafe void prepareDataForExistingGaugetable()
		{
			uiBaseDoc_c* baseDoc = (uiBaseDoc_c*)m_cmdCoupler.BaseDoc;
			// Frees any old block with destruct then delete and nulls the field first, so a throw
			// during the new allocation leaves no freed pointer behind.
			if (m_convetdata != null)
			{
				Module1.destructConvertSMdata(m_convetdata);
				Module1.delete(m_convetdata, 56uL);
				m_convetdata = null;
			}
			uiConvertSMdata_c* ptr = (uiConvertSMdata_c*)Module1.@new(56uL);
			try
			{
				if (ptr == null)
				{
					m_convetdata = null;
				}
				else
				{
					// The extra argument 1 is what sets this construction apart from the
					// two-argument one in setBandTableNotSelected.
					m_convetdata = Module1.constructConvertSMdata(ptr, (uiModelDoc_c*)baseDoc, 1);
				}
				GC.KeepAlive(this);
			}
			catch
			{
				Module1.delete(ptr, 56uL);
				throw;
			}
		}

		public virtual unsafe double getKFactor()
		{
			// Non-feature requests get 0.0 without touching the native block.
			if (!(m_cmdCoupler.Request is FeatureRequest_c))
			{
				GC.KeepAlive(this);
				return 0.0;
			}
			double result = Module1.getKFactor(m_convetdata);
			GC.KeepAlive(this);
			return result;
		}

		public virtual string getBendTablePathFromMaterial()
		{
			string bendTablePathFromMaterial = m_bendTablePathFromMaterial;
			GC.KeepAlive(this);
			return bendTablePathFromMaterial;
		}

		public virtual string getBendTableNameFromMaterial()
		{
			string bendTableNameFromMaterial = m_bendTableNameFromMaterial;
			GC.KeepAlive(this);
			return bendTableNameFromMaterial;
		}

		public virtual string getFullBendTableNameFromMaterial()
		{
			// No separator is added, so a path "Tables/" and name "Steel" give "Tables/Steel.xls",
			// while "Tables" gives "TablesSteel.xls".
			string result = m_bendTablePathFromMaterial + m_bendTableNameFromMaterial + ".xls";
			GC.KeepAlive(this);
			return result;
		}

		public virtual string getBendCalTablePathFromMaterial()
		{
			string bendCalTablePathFromMaterial = m_bendCalTablePathFromMaterial;
			GC.KeepAlive(this);
			return bendCalTablePathFromMaterial;
		}

		public virtual string getBendCalTableNameFromMaterial()
		{
			string bendCalTableNameFromMaterial = m_bendCalTableNameFromMaterial;
			GC.KeepAlive(this);
			return bendCalTableNameFromMaterial;
		}

		public virtual string getFullBendCalTableNameFromMaterial()
		{
			// Built the same way as the bend table name: path, then name, then ".xls", with
			// nothing in between.
			string result = m_bendCalTablePathFromMaterial + m_bendCalTableNameFromMaterial + ".xls";
			GC.KeepAlive(this);
			return result;
		}

		public virtual List<int> getThicknessRangeFromOpArrayFromMaterial()
		{
			List<int> thicknessRangeFromOpArray = m_thicknessRangeFromOpArray;
			GC.KeepAlive(this);
			return thicknessRangeFromOpArray;
		}

		public virtual List<double> getThicknessRangeFromValArrayFromMaterial()
		{
			List<double> thicknessRangeFromValArray = m_thicknessRangeFromValArray;
			GC.KeepAlive(this);
			return thicknessRangeFromValArray;
		}

		public virtual List<int> getThicknessRangeToOpArrayFromMaterial()
		{
			List<int> thicknessRangeToOpArray = m_thicknessRangeToOpArray;
			GC.KeepAlive(this);
			return thicknessRangeToOpArray;
		}

		public virtual List<double> getThicknessRangeToValArrayFromMaterial()
		{
			List<double> thicknessRangeToValArray = m_thicknessRangeToValArray;
			GC.KeepAlive(this);
			return thicknessRangeToValArray;
		}

		public virtual List<int> getThicknessRangeUnitArrayFromMaterial()
		{
			List<int> thicknessRangeUnitArray = m_thicknessRangeUnitArray;
			GC.KeepAlive(this);
			return thicknessRangeUnitArray;
		}

		public virtual List<int> getThicknessRangeDevMethodArrayFromMaterial()
		{
			List<int> thicknessRangeDevMethodArray = m_thicknessRangeDevMethodArray;
			GC.KeepAlive(this);
			return thicknessRangeDevMethodArray;
		}

		public virtual List<double> getThicknessRangeDevValArrayFromMaterial()
		{
			List<double> thicknessRangeDevValArray = m_thicknessRangeDevValArray;
			GC.KeepAlive(this);
			return thicknessRangeDevValArray;
		}

		/// <summary>
		/// Returns the first index whose range contains valueIn, else -1. From-op 0 means an
		/// inclusive lower bound and no upper bound. Otherwise the lower bound is exclusive, and
		/// the upper bound is exclusive when to-op is 0 and inclusive when it is not. Example:
		/// valueIn 2.0 and range {from-op 1, from 1.0, to-op 1, to 2.0} gives 0, but the same range
		/// with to-op 0 fails because 2.0 &lt; 2.0 is false.
		/// </summary>
		public virtual int findThicknessRange(double valueIn)
		{
			for (int i = 0; i < m_thicknessRangeCount; i++)
			{
				// A from-op of 0 matches any value at or above the lower bound, however large.
				if (m_thicknessRangeFromOpArray[i] == 0)
				{
					if (valueIn >= m_thicknessRangeFromValArray[i])
					{
						return i;
					}
				}
				else if (valueIn > m_thicknessRangeFromValArray[i] && m_thicknessRangeToOpArray[i] == 0)
				{
					// Once this branch is entered, the inclusive branch below is not tried for
					// this index, even when the value equals the upper bound.
					if (valueIn < m_thicknessRangeToValArray[i])
					{
						return i;
					}
				}
				else if (valueIn > m_thicknessRangeFromValArray[i] && valueIn <= m_thicknessRangeToValArray[i])
				{
					// Reached only when to-op is nonzero, so a value equal to the upper bound
					// matches.
					return i;
				}
			}
			GC.KeepAlive(this);
			// -1 also results when m_thicknessRangeCount is zero.
			return -1;
		}
	}
}
