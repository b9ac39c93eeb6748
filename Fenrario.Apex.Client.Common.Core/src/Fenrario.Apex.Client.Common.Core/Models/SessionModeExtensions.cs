/*
 * Gives each session mode its caption text and a string-keyed dictionary of modes, and builds a
 * query condition that matches a daily routing session's Mode to a given mode.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class SessionModeExtensions
    {
        /// <summary>
        /// Read once when the class initializes. The lambda names DailyRoutingSession.Mode, so a
        /// property rename is carried here, and the null cast only fixes the type for the
        /// GetProperty extension.
        /// </summary>
        private static readonly string _sessionModePropName = ( (DailyRoutingSession)null ).GetProperty( drs => drs.Mode ).Name;

        public static string ToLocalizedString( this SessionMode self )
        {
            switch ( self )
            {
                case SessionMode.Operational:
                    return ProjectResources.SessionModeOperationalCaption;

                case SessionMode.Modeling:
                    return ProjectResources.SessionModeModelingCaption;

                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        public static Dictionary<string, SessionMode> SessionModeCollection => EnumeratorTool.GetEnumeratorDictionary<SessionMode>();

        /// <summary>
        /// Pairs the cached Mode property name with this value in an EqualToExpression.
        /// </summary>
        public static EqualToExpression GetEqualToExpression( this SessionMode self )
        {
            return new EqualToExpression
            {
                PropertyName = _sessionModePropName,
                Value = self
            };
        }
    }
}
