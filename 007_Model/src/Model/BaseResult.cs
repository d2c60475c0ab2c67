/*
 * Carries an outcome (success flag, messages, payloads, error level and code) with no logic of its
 * own.
 */
using System.Collections.Generic;
using Model.Enums;

namespace Model
{
    public class BaseResult
    {
        /// <summary>
        /// Starts empty, so callers can add messages without a null check.
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();
        public bool Success { get; set; }

        public object Data { get; set; }

        public ErrorLevel Level { get; set; }

        public string Code { get; set; }

        public object ReturnValue { get; set; }
    }
}
