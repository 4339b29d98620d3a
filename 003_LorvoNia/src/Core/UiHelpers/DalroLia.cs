/*
 * Data types for DalroLia records. Vaccine, result and tracking notes each pair header fields with
 * a LongNote detail object. There are also id-and-name lookup types for vaccines, symptoms,
 * reasons, risk groups and worker kinds, plus a rate, a coordinate pair and a permit record.
 * Constructors create every nested LongNote and Symptoms list, so these are never null on a
 * freshly built object. Each lookup type's ToString returns its Name, so formatting one as text
 * shows the name.
 */
using System;
using System.Collections.Generic;

namespace Lorvonia.Core.UiHelpers
{
	/// <summary>
	/// Header of a vaccine record. NoteId and ReferenceRecordId are 64-bit, and the
	/// vaccine-specific fields live in LongNote.
	/// </summary>
	public class DalroLiaVaccineNote
	{
		public long NoteId { get; set; }
		public string ShortNote { get; set; }
		public long ReferenceRecordId { get; set; }
		public DateTime DateAdded { get; set; }
		public DalroLiaVaccineLongNote LongNote { get; set; }

		public DalroLiaVaccineNote()
		{
			this.LongNote = new DalroLiaVaccineLongNote();
		}
	}

	/// <summary>
	/// Vaccine detail. It shares TrackingTypeId, Symptoms, the coordinates and LocaitonName with
	/// the result and tracking details. It adds the vaccination time, reason and vaccine ids,
	/// doctor and clinician names, and barcode and image references.
	/// </summary>
	public class DalroLiaVaccineLongNote
	{
		public int TrackingTypeId { get; set; }
		public List<DalroLiaSymptom> Symptoms { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }

		public string LocaitonName { get; set; }


		public DateTime VaccinationDateTime { get; set; }
		public int DalroLiaReasonId { get; set; }
		public int DalroLiaVaccineId { get; set; }
		public string DoctorHospital { get; set; }
		public string ClinicianName { get; set; }
		public string BarCodeReference { get; set; }
        public string ImageReference { get; set; }


        public DalroLiaVaccineLongNote()
		{
			this.Symptoms = new List<DalroLiaSymptom>();
		}
	}

	/// <summary>
	/// Lookup entry. The parameterless constructor leaves Name null, and ToString then returns
	/// null.
	/// </summary>
	public class DalroLiaVaccine
	{
        public int DalroLiaVaccineId { get; set; }
		public string Name { get; set; }

		public DalroLiaVaccine(int dalroLiaVaccineId, string name)
		{
			this.DalroLiaVaccineId = dalroLiaVaccineId;
			this.Name = name;
        }

		public DalroLiaVaccine()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	/// <summary>
	/// Symptom option. Selected carries the choice for each item and defaults to false in the main
	/// constructor.
	/// </summary>
	public class DalroLiaSymptom
	{
        public int DalroLiaSymptomId { get; set; }
		public string Name { get; set; }
		public bool Selected { get; set; }

		public DalroLiaSymptom(int dalroLiaSymptomId, string name, bool selected = false)
		{
			this.DalroLiaSymptomId = dalroLiaSymptomId;
			this.Name = name;
			this.Selected = selected;
		}

		public DalroLiaSymptom()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	public class DalroLiaReason
	{
		public int DalroLiaReasonId { get; set; }
		public string Name { get; set; }

		public DalroLiaReason(int dalroLiaReasonId, string name)
		{
			this.DalroLiaReasonId = dalroLiaReasonId;
			this.Name = name;
        }

		public DalroLiaReason()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	/// <summary>
	/// Header of a result record, shaped like the vaccine note but holding a
	/// DalroLiaResultLongNote.
	/// </summary>
	public class DalroLiaResultNote
	{
		public long NoteId { get; set; }
		public string ShortNote { get; set; }
		public long ReferenceRecordId { get; set; }
		public DateTime DateAdded { get; set; }
		public DalroLiaResultLongNote LongNote { get; set; }

		public DalroLiaResultNote()
		{
			this.LongNote = new DalroLiaResultLongNote();
		}
	}

	/// <summary>
	/// Result detail. It matches the vaccine detail without VaccinationDateTime and
	/// DalroLiaVaccineId.
	/// </summary>
	public class DalroLiaResultLongNote
	{
		public int TrackingTypeId { get; set; }
		public List<DalroLiaSymptom> Symptoms { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public string LocaitonName { get; set; }

		public int DalroLiaReasonId { get; set; }
		public string DoctorHospital { get; set; }
		public string ClinicianName { get; set; }
		public string BarCodeReference { get; set; }
        public string ImageReference { get; set; }

        public DalroLiaResultLongNote()
		{
			this.Symptoms = new List<DalroLiaSymptom>();
		}
	}

	/// <summary>
	/// Header of a tracking record, holding a DalroLiaTrackLongNote.
	/// </summary>
	public class DalroLiaTrackNote
	{
		public long NoteId { get; set; }
		public string ShortNote { get; set; }
		public long ReferenceRecordId { get; set; }
		public DateTime DateAdded { get; set; }
		public DalroLiaTrackLongNote LongNote { get; set; }

		public DalroLiaTrackNote()
		{
			this.LongNote = new DalroLiaTrackLongNote();
		}
	}

	/// <summary>
	/// Tracking detail. It holds only the shared fields plus TrackingDateTime.
	/// </summary>
	public class DalroLiaTrackLongNote
	{
		public int TrackingTypeId { get; set; }
		public List<DalroLiaSymptom> Symptoms { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
        public string LocaitonName { get; set; }
        public DateTime TrackingDateTime { get; set; }

        public DalroLiaTrackLongNote()
		{
			this.Symptoms = new List<DalroLiaSymptom>();
		}
	}


	/// <summary>
	/// The risk and worker lookups below have the same shape as DalroLiaVaccine: an id, a Name, and
	/// ToString returning Name.
	/// </summary>
	public class DalroLiaHighRisk
	{
        public int DalroLiaHighRiskId { get; set; }
		public string Name { get; set; }

		public DalroLiaHighRisk(int dalroLiaHighRiskId, string name)
		{
			this.DalroLiaHighRiskId = dalroLiaHighRiskId;
            this.Name = name;
        }

		public DalroLiaHighRisk()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	public class DalroLiaHealthWorker
	{
		public int DalroLiaHealthWorkerId { get; set; }
		public string Name { get; set; }

		public DalroLiaHealthWorker(int dalroLiaHealthWorkerId, string name)
		{
			this.DalroLiaHealthWorkerId = dalroLiaHealthWorkerId;
			this.Name = name;
		}

		public DalroLiaHealthWorker()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	public class DalroLiaKeyWorker
	{
        public int DalroLiaKeyWorkerId { get; set; }
        public string Name { get; set; }

		public DalroLiaKeyWorker(int dalroLiaKeyWorkerId, string name)
		{
			this.DalroLiaKeyWorkerId = dalroLiaKeyWorkerId;
            this.Name = name;
        }

		public DalroLiaKeyWorker()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	public class DalroLiaVeryHighRisk
	{
        public int DalroLiaVeryHighRiskId { get; set; }
		public string Name { get; set; }

		public DalroLiaVeryHighRisk(int dalroLiaVeryHighRiskId, string name)
		{
			this.DalroLiaVeryHighRiskId = dalroLiaVeryHighRiskId;
            this.Name = name;
        }


		public DalroLiaVeryHighRisk()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

	/// <summary>
	/// Coordinate pair. Its only constructor requires both values.
	/// </summary>
	public class SimpleLocation
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
        public SimpleLocation(double latitude, double longitude)
		{
			this.Latitude = latitude;
			this.Longitude = longitude;
		}
	}

	/// <summary>
	/// The titleId parameter is stored as DalroLiaRateId.
	/// </summary>
	public class DalroLiaRate
	{
		public int DalroLiaRateId { get; set; }
		public int Quantity { get; set; }
		public string Name { get; set; }
        public string Response { get; set; }

        public DalroLiaRate(int titleId, int quantity, string name, string response)
		{
			this.DalroLiaRateId = titleId;
			this.Quantity = quantity;
			this.Name = name;
            this.Response = response;
        }

		public DalroLiaRate()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}

    /// <summary>
    /// Rate id, rate name and quantity. These stay at zero or null after construction.
    /// </summary>
    public class VisitorPermitUnused
    {
        public int RateId { get; set; }
		public string RateName { get; set; }
		public int Quantity { get; set; }

		public VisitorPermitUnused()
		{
			
		}

	}
}
