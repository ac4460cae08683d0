/*
 * Drives a three-step onboarding flow and a persisted "skip onboarding" flag as a pure reducer
 * that returns the new state plus a list of effects. Initialize reads the stored flag from the
 * current environment and feeds it back as a SetSkip action. SetSkip both updates the state and
 * writes the value back through the environment. Step actions move between Introduction, NewToBI
 * and SecureAccounts in a cycle, and any unmatched action leaves the state unchanged.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Newtonsoft.Json;
using KmEnvironment;
using static DaldaBex.Reducer;
using static DaldaBex.Effect;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static Microsoft.FSharp.Collections.ListModule;
using static Utils.F;

namespace JalriTro
{
    public static class OnboardingReducer {

	/// <summary>
	/// A new getter call builds a fresh state at Introduction with skip off.
	/// </summary>
	public static OnboardingState mkOnboarding { 
	    get => new OnboardingState(step : OnboardingStep.Introduction, skip : false);
	}
	
	public static Reducer<OnboardingState, OnboardingAction> onboardingReducer {
	    get => Reduce((OnboardingState state, OnboardingAction action) => {
		switch(action) {
		    case { IsInitialize: true }:
			// The state is not changed here; the stored flag arrives later as a SetSkip action,
			// which also writes the same value back.
			return Pair
			    (state, FSharpList<Effect<OnboardingAction>>.Cons(effectMap<Boolean, OnboardingAction>(new Converter<Boolean, OnboardingAction>(OnboardingAction.NewSetSkip), KmEnvironment.Environment.Current.getSkipOnboarding), FSharpList<Effect<OnboardingAction>>.Empty));		
		    case OnboardingAction.GoToStep a:
			return Pair
			    (new OnboardingState(step : a.item, state.skip), FSharpList<Effect<OnboardingAction>>.Empty);		
		    case { IsGoBack: true }:
			// Back wraps around: Introduction goes to SecureAccounts, NewToBI to Introduction, and
			// every other step to NewToBI.
			return Pair
			    (new OnboardingState(
				 step : state.step.Tag == OnboardingStep.Tags.Introduction ? 
				     OnboardingStep.SecureAccounts :
				     state.step.Tag == OnboardingStep.Tags.NewToBI ?
				     OnboardingStep.Introduction :
				     OnboardingStep.NewToBI,
				 state.skip),
			     FSharpList<Effect<OnboardingAction>>.Empty);		
		    case { IsGoNext: true }:
			// Next wraps the other way: Introduction to NewToBI, NewToBI to SecureAccounts, any
			// other step back to Introduction.
			return Pair
			    (new OnboardingState(
				 step : state.step.Tag == OnboardingStep.Tags.Introduction ?
				     OnboardingStep.NewToBI :
				     state.step.Tag == OnboardingStep.Tags.NewToBI ?
				     OnboardingStep.SecureAccounts :
				     OnboardingStep.Introduction, 
				 state.skip),
			     FSharpList<Effect<OnboardingAction>>.Empty);		
		    case { IsRestart: true }:
			return Pair
			    (new OnboardingState(step : OnboardingStep.Introduction, 
						 skip : state.skip),
			     FSharpList<Effect<OnboardingAction>>.Empty);
		    case OnboardingAction.SetSkip a:
			return Pair
			    (new OnboardingState(state.step, skip : a.item),
			     FSharpList<Effect<OnboardingAction>>.Cons(KmEnvironment.Environment.Current.setSkipOnboarding.Invoke(a.item).map<OnboardingAction>(new Converter<Nothing, OnboardingAction>(x => throw new Exception("never called"))), FSharpList<Effect<OnboardingAction>>.Empty));		    
		    default:
			return Pair(state, FSharpList<Effect<OnboardingAction>>.Empty);		    		
		}
	    });
	} 
    }

}
