/*
 * Holds the comparison result for one assembly: a match flag, its names, version and culture
 * results, and lists of schema, map, pipeline and orchestration results. Each list is created
 * empty and has only a getter, so callers add to it in place rather than replacing it.
 */
using System;
using System.Collections.Generic;

namespace ZalsaVel.BizTalk.Objects
{
	public class HitAssembly
	{
		public bool Match { get; set; }

		public string Name { get; set; }

		public string DisplayName { get; set; }

		public StringMatch Version { get; set; }

		public StringMatch Culture { get; set; }

		List<Schema> schemas = new List<Schema>();
		public List<Schema> Schemas
		{
			get { return schemas; }
		}

		List<StringMatch> maps = new List<StringMatch>();
		public List<StringMatch> Maps
		{
			get { return maps; }
		}

		List<StringMatch> pipelines = new List<StringMatch>();
		public List<StringMatch> Pipelines
		{
			get { return pipelines; }
		}

		List<Orchestration> orchestrations = new List<Orchestration>();
		public List<Orchestration> Orchestrations
		{
			get { return orchestrations; }
		}
	}
}
