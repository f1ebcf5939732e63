/*
 * Describes a command aspect that creates a command object from a context list, tells whether the
 * command is active in that context, and executes a given command.
 */
using System.Collections;
using System.Collections.Generic;
using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
	public interface ICommandDescription : IReferenceDescription {
		void ExecuteCommand(object command);
		string SubmitMessage { get; set; }
		IDescription ActivityAspect { get; }
		object CreateCommandWith(ArrayList context);
		bool IsCommandActiveIn(ArrayList context);
	}
}
