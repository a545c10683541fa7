/*
 * Builds the immediate notification email for one detection on one computer by supplying the base
 * infection message builder's subject and details overrides. The entity is tested against three
 * detection types; the matching type picks the base writer used for the body and the name shown in
 * the subject.
 */
using BranoMex.Entities.Db.System;
using System.IO;
using System.Text;

namespace BranoMex.Contracts.Server.Reporting
{
	public class SingleInfectionEMailMessageBuilder : AbstractInfectionMessageBuilder
	{
		private readonly InfectionEntity _infection;

		private readonly Computer _computer;

		public SingleInfectionEMailMessageBuilder(IApplicationTools tools, InfectionEntity infection, Computer computer)
			: base(tools)
		{
			_infection = infection;
			_computer = computer;
		}

		protected override void OnBuildDetails(StreamWriter writer)
		{
			BuildInfectionDetails(writer);
		}

		private void BuildInfectionDetails(StreamWriter writer)
		{
			writer.WriteLine(Tools.GetString(Localization.Reporting.ImmediateInfectionEmailTopic, _computer.ToString()));
			// The three type tests are independent if statements, not else-if, so an entity
			// matching more than one type writes each section in this order; a match to none
			// writes only the topic line and the blank line.
			if (_infection is Infection)
			{
				Infection infectionToBuildWith = (Infection)_infection;
				WriteInfection(writer, infectionToBuildWith, _computer.ToString());
			}
			if (_infection is BlockedHost)
			{
				BlockedHost infectionToBuildWith2 = (BlockedHost)_infection;
				WriteBlockedHost(writer, infectionToBuildWith2, _computer.ToString());
			}
			if (_infection is BehaviorBlocker)
			{
				BehaviorBlocker infectionToBuildWith3 = (BehaviorBlocker)_infection;
				WriteBehaviorBlocker(writer, infectionToBuildWith3, _computer.ToString());
			}
			writer.WriteLine();
		}

		protected override void OnBuildTitle(StringBuilder buffer)
		{
			// Stays empty when the entity matches none of the three types; if several match, the
			// last test wins.
			string arg = "";
			if (_infection is Infection)
			{
				arg = (_infection as Infection).Name;
			}
			if (_infection is BlockedHost)
			{
				// Dots in the host name are swapped for the base class's BlockedHostDotReplacer
				// before it goes into the subject.
				arg = (_infection as BlockedHost).Name.Replace(".", base.BlockedHostDotReplacer);
			}
			if (_infection is BehaviorBlocker)
			{
				arg = (_infection as BehaviorBlocker).Type.ToString();
			}
			// The finished subject is appended as is, so a brace in the computer or threat name
			// stays literal.
			buffer.Append(Tools.GetString(Localization.Reporting.ImmediateInfectionEmailTitle, _computer.ToString(), arg));
		}
	}
}
