/*
 * Converts a person-location value between its HL7 text form and eleven typed component objects,
 * in both directions, using the separators declared by the HL7Message passed in. GetFieldValue
 * joins each component's own text with the message's component separator and trims trailing
 * separators. Before joining, it turns the component separators inside the nested HD and EI values
 * into sub-component separators, so each nested value fills one slot. SetFieldValue clears every
 * component, splits the text on the component separator and rebuilds each slot that is present. It
 * turns sub-component separators back into component separators before handing the nested values
 * to HD and EI, so text is read back correctly only with the same message separators it was
 * written with.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	/// <summary>
	/// The Person's Location (PL) data type
	/// is formally represented as follows:
	/// 
	/// <pointOfCare (IS)> ^
	/// <room (IS)> ^ 
	/// <bed (IS)> ^ 
	/// <facility (HD)> ^ 
	/// <locationStatus (IS)> ^ 
	/// <patientLocationType (IS)> ^ 
	/// <building (IS)> ^ 
	/// <floor (IS)> ^ 
	/// <locationDescription (ST)> ^ 
	/// <comprehensiveLocationIdentifier (EI)> ^ 
	/// <assigningAuthorityForLocation (HD)>
	/// 
	/// </summary>
	public class PL : Base, IComplex
	{
		/// <summary>
		/// Item 306
		/// </summary>
		public IS PointOfCare { get; set; }

		/// <summary>
		/// Item 307
		/// </summary>
		public IS Room { get; set; }

		/// <summary>
		/// Item 308
		/// </summary>
		public IS Bed { get; set; }

		/// <summary>
		/// Item 604
		/// </summary>
		public HD Facility { get; set; }

		/// <summary>
		/// Item 620
		/// </summary>
		public IS LocationStatus { get; set; }

		/// <summary>
		/// Item 512
		/// </summary>
		public IS PatientLocationType { get; set; }

		/// <summary>
		/// Item 621
		/// </summary>
		public IS Building { get; set; }

		/// <summary>
		/// Item 622
		/// </summary>
		public IS Floor { get; set; }

		/// <summary>
		/// Item 823
		/// </summary>
		public ST LocationDescription { get; set; }

		/// <summary>
		/// Item 822
		/// </summary>
		public EI ComprehensiveLocationIdentifier { get; set; }

		/// <summary>
		/// Item 816
		/// </summary>
		public HD AssigningAuthorityForLocation { get; set; }

		/// <summary>
		/// Chains to the one-argument constructor with null, so even a default instance starts with
		/// a non-null PointOfCare and every other component null.
		/// </summary>
		public PL() : this((string)null)
		{
		}

		public PL(string pointOfCare)
		{
			// Only PointOfCare is created here; SetFieldValue replaces it, and leaves it null when
			// its input is null or empty.
			this.PointOfCare = new IS(pointOfCare);
		}

		/// <summary>
		/// Returns null without a message and null when every component is null; otherwise it
		/// returns the joined text, which is an empty string, not null, when components exist but
		/// all render empty.
		/// </summary>
		public override string GetFieldValue(HL7Message message)
		{
			if (message == null)
			{
				return(null);
			}

			// don't perform further tests if already null
			if (this.PointOfCare == null
				&& this.Room == null
				&& this.Bed == null
				&& this.Facility == null
				&& this.LocationStatus == null
				&& this.PatientLocationType == null
				&& this.Building == null
				&& this.Floor == null
				&& this.LocationDescription == null
				&& this.ComprehensiveLocationIdentifier == null
				&& this.AssigningAuthorityForLocation == null
				)
			{
				return(null);
			}

			// The separators are read from the message on each call, so the same object can
			// produce different text under messages that declare different delimiters.
			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			StringBuilder buffer = new StringBuilder();

			string pointOfCare = null;
			if (this.PointOfCare != null)
			{
				// Simple components are appended as their own text. A null component appends
				// nothing, but its separator still follows, which keeps later components at their
				// positions.
				pointOfCare = this.PointOfCare.GetFieldValue(message);
			}
			buffer.Append(pointOfCare);
			// Every component but the last is followed by a separator even when empty. With '^' as
			// the separator and only PointOfCare "A" and Bed "B" set, the buffer becomes "A^^B"
			// followed by eight more separators before trimming.
			buffer.Append(componentSeparator);

			string room = null;
			if (this.Room != null)
			{
				room = this.Room.GetFieldValue(message);
			}
			buffer.Append(room);
			buffer.Append(componentSeparator);

			string bed = null;
			if (this.Bed != null)
			{
				bed = this.Bed.GetFieldValue(message);
			}
			buffer.Append(bed);
			buffer.Append(componentSeparator);

			string facility = null;
			if (this.Facility != null)
			{
				// Facility is itself a composite, so its internal component separators are
				// rewritten as sub-component separators. With '^' and '&', an HD text "X^Y^Z" is
				// stored here as "X&Y&Z" and stays within this single slot.
				facility = this.Facility.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
			}
			buffer.Append(facility);
			buffer.Append(componentSeparator);

			string locationStatus = null;
			if (this.LocationStatus != null)
			{
				locationStatus = this.LocationStatus.GetFieldValue(message);
			}
			buffer.Append(locationStatus);
			buffer.Append(componentSeparator);

			string patientLocationType = null;
			if (this.PatientLocationType != null)
			{
				patientLocationType = this.PatientLocationType.GetFieldValue(message);
			}
			buffer.Append(patientLocationType);
			buffer.Append(componentSeparator);

			string building = null;
			if (this.Building != null)
			{
				building = this.Building.GetFieldValue(message);
			}
			buffer.Append(building);
			buffer.Append(componentSeparator);

			string floor = null;
			if (this.Floor != null)
			{
				floor = this.Floor.GetFieldValue(message);
			}
			buffer.Append(floor);
			buffer.Append(componentSeparator);

			string locationDescription = null;
			if (this.LocationDescription != null)
			{
				locationDescription = this.LocationDescription.GetFieldValue(message);
			}
			buffer.Append(locationDescription);
			buffer.Append(componentSeparator);

			string comprehensiveLocationIdentifier = null;
			if (this.ComprehensiveLocationIdentifier != null)
			{
				// Same rewriting as Facility, applied to the EI identifier so its parts do not
				// shift the components that follow.
				comprehensiveLocationIdentifier = this.ComprehensiveLocationIdentifier.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
			}
			buffer.Append(comprehensiveLocationIdentifier);
			buffer.Append(componentSeparator);

			string assigningAuthorityForLocation = null;
			if (this.AssigningAuthorityForLocation != null)
			{
				assigningAuthorityForLocation = this.AssigningAuthorityForLocation.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);       
			}
			// The last component gets no separator after it, so the trimming below only removes
			// separators left behind by empty trailing components.
			buffer.Append(assigningAuthorityForLocation);

			string value = buffer.ToString();
			// Strips trailing separators one character at a time. In the "A^^B" example the eight
			// trailing separators go, while the two inner ones stay because they mark Room as
			// empty.
			while (value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				value = value.Substring(0, value.Length - componentSeparator.ToString().Length);
			}
			return(value);
		}

		/// <summary>
		/// Rebuilds the object from HL7 text. The previous components are discarded first, so a
		/// null message or empty text leaves every component null, PointOfCare included.
		/// </summary>
		public override void SetFieldValue(HL7Message message,
			string hl7value)
		{
			// fields and components can be null
			this.PointOfCare = null;
			this.Room = null;
			this.Bed = null;
			this.Facility = null;
			this.LocationStatus = null;
			this.PatientLocationType = null;
			this.Building = null;
			this.Floor = null;
			this.LocationDescription = null;
			this.ComprehensiveLocationIdentifier = null;
			this.AssigningAuthorityForLocation = null;

			// a message must be present
			if (message == null)
			{
				return;
			}//if(message == null)

			// no data to parse
			if (string.IsNullOrEmpty(hl7value))
			{
				return;
			}//if (string.IsNullOrEmpty(hl7value))

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;
			// The split keeps empty entries, so "A^^B" yields three entries with an empty Room.
			// Entries past the eleventh are ignored, and components whose index is not reached
			// stay null.
			string[] list = hl7value.Split(componentSeparator);
			// first component: PointOfCare
			if (list.Length > 0)
			{
				// A slot that exists in the text always gets an object, even when its text is
				// empty. An empty middle component therefore reads back as an empty object, while
				// a missing trailing one stays null.
				this.PointOfCare = new IS();
				if (!string.IsNullOrEmpty(list[0]))
				{
					string unescapedValue = list[0];
					this.PointOfCare.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[0]))
			}//if(list.Length > 0)

			// second component: Room
			if (list.Length > 1)
			{
				this.Room = new IS();
				if (!string.IsNullOrEmpty(list[1]))
				{
					string unescapedValue = list[1];
					this.Room.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[1]))
			}//if(list.Length > 1)

			// 3rd component: Bed
			if (list.Length > 2)
			{
				this.Bed = new IS();
				if (!string.IsNullOrEmpty(list[2]))
				{
					string unescapedValue = list[2];
					this.Bed.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[2]))
			}//if(list.Length > 2)

			// 4th component: Facility
			if (list.Length > 3)
			{
				this.Facility = new HD();
				if (!string.IsNullOrEmpty(list[3]))
				{
					// Reverses the rewriting done in GetFieldValue: with '^' and '&', "X&Y&Z"
					// becomes "X^Y^Z" so HD can split it into its own components.
					string modifiedValue = list[3].Replace(subComponentSeparator, componentSeparator);
					this.Facility.SetFieldValue(message, modifiedValue);
				}//if (!string.IsNullOrEmpty(list[3]))
			}//if(list.Length > 3)

			// 5th component: LocationStatus
			if (list.Length > 4)
			{
				this.LocationStatus = new IS();
				if (!string.IsNullOrEmpty(list[4]))
				{
					string unescapedValue = list[4];
					this.LocationStatus.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[4]))
			}//if(list.Length > 4)

			// 6th component: PatientLocationType
			if (list.Length > 5)
			{
				this.PatientLocationType = new IS();
				if (!string.IsNullOrEmpty(list[5]))
				{
					string unescapedValue = list[5];
					this.PatientLocationType.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[5]))
			}//if(list.Length > 5)

			// 7th component: Building
			if (list.Length > 6)
			{
				this.Building = new IS();
				if (!string.IsNullOrEmpty(list[6]))
				{
					string unescapedValue = list[6];
					this.Building.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[6]))
			}//if(list.Length > 6)

			// 8th component: Floor
			if (list.Length > 7)
			{
				this.Floor = new IS();
				if (!string.IsNullOrEmpty(list[7]))
				{
					string unescapedValue = list[7];
					this.Floor.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[7]))
			}//if(list.Length > 7)

			// 9th component: LocationDescription
			if (list.Length > 8)
			{
				this.LocationDescription = new ST();
				if (!string.IsNullOrEmpty(list[8]))
				{
					string unescapedValue = list[8];
					this.LocationDescription.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[8]))
			}//if(list.Length > 8)

			// 10th component: ComprehensiveLocationIdentifier
			if (list.Length > 9)
			{
				this.ComprehensiveLocationIdentifier = new EI();
				if (!string.IsNullOrEmpty(list[9]))
				{
					// EI receives its sub-components turned back into component separators,
					// matching how GetFieldValue wrote them.
					string modifiedValue = list[9].Replace(subComponentSeparator, componentSeparator);
					this.ComprehensiveLocationIdentifier.SetFieldValue(message, modifiedValue);
				}//if (!string.IsNullOrEmpty(list[9]))
			}//if(list.Length > 9)

			// 11th component: AssigningAuthorityForLocation
			if (list.Length > 10)
			{
				this.AssigningAuthorityForLocation = new HD();
				if (!string.IsNullOrEmpty(list[10]))
				{
					// The last slot, index 10, is another HD and is converted the same way before
					// parsing.
					string modifiedValue = list[10].Replace(subComponentSeparator, componentSeparator);
					this.AssigningAuthorityForLocation.SetFieldValue(message, modifiedValue);
				}//if (!string.IsNullOrEmpty(list[10]))
			}//if(list.Length > 10)
		}
	}
}
