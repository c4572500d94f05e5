/*
 * Adds a warning-level validation rule to a view model whose outcome is computed asynchronously.
 * HandlePropertyChanged registers which properties of which models should trigger a recheck. Each
 * matching change posts Start through ScheduledAction.PostOnce, which reads the current password,
 * cancels any run still in flight, awaits ValidateAsync and stores the message. The rule only
 * checks whether that stored message is null, and calling Update on the target model makes it read
 * the message again. The base ValidateAsync rates the password with zxcvbn alone; derived classes
 * add checks on the security settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Zxcvbn;

namespace Garvanex.Shell.Views
{
	public class PasswordValidator
	{
		private readonly Func<string> _getPassword;
		private readonly ValidatableViewModel _targetModel;
		/// <summary>
		/// For each source model, the property names whose changes trigger revalidation.
		/// </summary>
		private readonly Dictionary<INotifyPropertyChanged, HashSet<string>> _properties
			= new Dictionary<INotifyPropertyChanged, HashSet<string>>();

		private CancellationTokenSource _cancellationTokenSource;
		private string _message;

		protected PasswordValidator(ValidatableViewModel targetModel, string propertyName, Func<string> getPassword)
		{
			_targetModel = targetModel ?? throw new ArgumentNullException(nameof(targetModel));
			if (propertyName == null)
				throw new ArgumentNullException(nameof(propertyName));
			_getPassword = getPassword ?? throw new ArgumentNullException(nameof(getPassword));
			// The rule reads only the cached _message, so it reports valid before the first run
			// finishes and keeps its last outcome until the next run completes.
			_targetModel.AddValidationRule(
				propertyName,
				Validate,
				Message,
				ValidationSeverity.Warning);
		}

		public CyberSecuritySettings CyberSecuritySettings { get; set; }

		#region Methods

		public void HandlePropertyChanged(INotifyPropertyChanged sourceModel, string property)
		{
			if (sourceModel is null)
				throw new ArgumentNullException(nameof(sourceModel));
			if (property is null)
				throw new ArgumentNullException(nameof(property));

			var isKnown = _properties.TryGetValue(sourceModel, out var set);
			if (!isKnown)
			{
				set = new HashSet<string>();
				_properties[sourceModel] = set;
			}

			set.Add(property);
			// The handler is attached only when a model is first registered, so repeated calls for
			// more properties never add duplicate handlers.
			if (isKnown)
				return;

			sourceModel.PropertyChanged += Model_PropertyChanged;
		}

		protected virtual async Task<string> ValidateAsync(string password, CancellationToken cancellationToken)
		{
			if (password == null)
				return null;

			var res = await Task.Run(() => Evaluate(password), cancellationToken);
			cancellationToken.ThrowIfCancellationRequested();
			if (res.Score < 2)
			{
				return Properties.Resources.DevicePasswordValidator_Password_is_too_easy;
			}

			return null;
		}

		private Result Evaluate(string password)
		{
			try
			{
				if (string.IsNullOrEmpty(password))
					return new Result();

				return Zxcvbn.Zxcvbn.MatchPassword(password);
			}
			catch
			{
				return new Result();
			}
		}

		private string Message()
		{
			return _message;
		}

		private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (_properties.TryGetValue((INotifyPropertyChanged) sender, out var set))
			{
				if (set == null || set.Contains(e.PropertyName))
				{
					ScheduledAction.PostOnce(Start);
				}
			}
		}

		private async void Start()
		{
			using (var cancellationTokenSource = new CancellationTokenSource())
			{
				try
				{
					// Cancelling the previous source makes an earlier run throw at its
					// ThrowIfCancellationRequested, so its stale message never overwrites this
					// run's message.
					_cancellationTokenSource?.Cancel();
					_cancellationTokenSource = cancellationTokenSource;
					var cancellationToken = cancellationTokenSource.Token;
					var password = _getPassword();
					_message = await ValidateAsync(password, cancellationToken);
					_targetModel.Update();
				}
				catch (OperationCanceledException)
				{
				}
				finally
				{
					// Only the run that is still current clears the field; an older run that
					// finishes late leaves the newer source in place.
					if (ReferenceEquals(_cancellationTokenSource, cancellationTokenSource))
						_cancellationTokenSource = null;
				}
			}
		}

		private bool Validate()
		{
			// A null result from ValidateAsync, such as for disabled checks or a null password,
			// makes the field valid again.
			return _message == null;
		}

		#endregion
	}
}
